/*
 * Defines a teaching object that keeps its construction parameter list, clones itself from the
 * same meta, resource, page and list, uses a larger default scale and raises a change notice when
 * its file path changes.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Model.ResModel;

namespace DorlaTo.Model.TeachModel.Object
{
    public class MovieObject : TeachObjectBase
    {
        private List<object> param;
        public MovieObject(TeachControlMeta teachControlMeta, ResourceBase res, PageModel page, List<object> param)
            : base(teachControlMeta, res, page)
        {
            this.param = param;
        }

        public override TeachObjectBase Clone(string newResourceId, string newFillResourceId)
        {
            MovieObject obj = new MovieObject(this.TeachControlMetaValue, this.ResourceModel, this.PageModel, param);
            this.CloneTo(obj, newResourceId, newFillResourceId);
            return obj;
        }

        /// <summary>
        /// Runs the base defaults first so the 0.6 width and 0.7 height set here override whatever
        /// scale the base sets.
        /// </summary>
        public override void SetDefalutScale()
        {
            base.SetDefalutScale();
            this.ScaleWidth = 0.6f;
            this.ScaleHeight = 0.7f;
        }

        private string _movieFile;
        //视频路径
        public string MovieFile {
            get { return _movieFile; }
            set {
                // Notifies only on a real change; assigning the same path again sends nothing.
                if (_movieFile != value)
                {
                    _movieFile = value;
                    OnPropertyChanged(() => MovieFile);
                }
            }
        }
    }
}
