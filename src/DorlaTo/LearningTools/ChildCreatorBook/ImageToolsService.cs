using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DorlaTo.LearningTools.AppCode;
using DorlaTo.LearningTools.Custom;
using DorlaTo.LearningTools.ToolModel;

namespace DorlaTo.LearningTools.ChildCreatorBook
{
    /// <summary>
    /// Fills a tool panel with the item groups that the learning-tool catalogue lists for its face
    /// (NewLearningConfigHelper.GetGroup): one UcItemGroup a group, stacked from the top, each item
    /// showing its thumbnail. EventExtendHandler passes on a group's fold changes.
    /// </summary>
    public class ImageToolsService
    {
        private readonly Control _owner;
        private readonly LearningFace _face;

        public event Action<bool> EventExtendHandler;

        public ImageToolsService(Control owner, LearningFace face)
        {
            _owner = owner;
            _face = face;
        }

        public void LoadSymbolic()
        {
            DragAct ptype;
            NewLearningConfigHelper config = NewLearningConfigHelper.GetInstance();
            config.GetStr(_face, out ptype);
            List<GroupModel> groups = config.GetGroup(_face);
            // Added in reverse with Dock Top, so the first group ends up at the top.
            for (int i = groups.Count - 1; i >= 0; i--)
            {
                GroupModel group = groups[i];
                List<EmulateModel> datas = group.Datas ?? new List<EmulateModel>();
                List<Bitmap> bmps = new List<Bitmap>();
                foreach (EmulateModel data in datas)
                    bmps.Add(LoadThumb(data.thumb, group.thumbSize));

                UcItemGroup uc = new UcItemGroup();
                uc.Title = group.display;
                uc.PType = ptype;
                uc.Dock = DockStyle.Top;
                uc.EventFolderChanged += OnFolderChanged;
                _owner.Controls.Add(uc);
                uc.LoadData(bmps, datas, group.thumbSize, group.margin, group.showtitle);
            }
        }

        private bool OnFolderChanged(bool extend)
        {
            if (EventExtendHandler != null)
                EventExtendHandler(extend);
            return extend;
        }

        /// <summary>
        /// A missing or unreadable thumbnail becomes a blank picture of the group's thumb size.
        /// </summary>
        private static Bitmap LoadThumb(string path, Size size)
        {
            try
            {
                if (!string.IsNullOrEmpty(path) && File.Exists(path))
                {
                    using (Image img = Image.FromFile(path))
                        return new Bitmap(img);
                }
            }
            catch (Exception)
            {
            }
            return new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
        }
    }
}
