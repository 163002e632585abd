using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DorlaTo.Common.Global;
using DorlaTo.Model.TeachModel;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Teach.View;
using log4net;
using Newtonsoft.Json;

namespace DorlaTo.Teach.VModel
{
    /// <summary>
    /// The courseware page templates: Data holds those read from [TemplateDir]\json\*.t by
    /// LoadData; DataSource is that library, which FrmTemplate shows and adds to or removes from.
    /// </summary>
    public class TemplateViewModel : ViewModel
    {
        private static readonly ILog _logger = LogManager.GetLogger("moduleTeach");
        private static List<TemplateModel> _data;

        public TemplateViewModel()
        {
            DataSource = Data;
        }

        /// <summary>
        /// The templates as last loaded (loaded on first use).
        /// </summary>
        public static List<TemplateModel> Data
        {
            get
            {
                if (_data == null)
                {
                    LoadData();
                }
                return _data;
            }
        }

        /// <summary>
        /// Reads every template file again; a file that cannot be read is skipped.
        /// </summary>
        public static void LoadData()
        {
            var list = new List<TemplateModel>();
            string dir = Path.Combine(GlobalVariant.Instance.TemplateDir ?? "", "json");
            if (Directory.Exists(dir))
            {
                foreach (string file in Directory.GetFiles(dir, "*.t").OrderBy(f => f))
                {
                    try
                    {
                        TemplateModel model = JsonConvert.DeserializeObject<TemplateModel>(File.ReadAllText(file));
                        if (model != null)
                        {
                            if (string.IsNullOrEmpty(model.Name)) model.Name = Path.GetFileNameWithoutExtension(file);
                            list.Add(model);
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.WarnFormat("模板读取失败:{0}-{1}", file, ex.Message);
                    }
                }
            }
            _data = list;
        }

        /// <summary>
        /// The template library this view model shows and edits (the same list as Data).
        /// </summary>
        public List<TemplateModel> DataSource { get; private set; }

        /// <summary>
        /// The template window that shows this list.
        /// </summary>
        public FrmTemplate View { get; set; }

        /// <summary>
        /// Shows the list from its first template in the view.
        /// </summary>
        public void ShowList()
        {
            if (View != null)
            {
                View.UpdateThumbsList(1, DataSource.Count);
            }
        }

        public override void Dispose()
        {
            View = null;
            base.Dispose();
        }
    }
}
