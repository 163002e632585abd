/*
 * Creates and reuses face controls inside one host control, keeping for each subject a list of the
 * controls already made. AddFace, which both ChangeFace overloads also reach, finds an existing
 * control for the subject and face or asks LearningFactory for a new one and adds it to the host.
 * It then brings the chosen control to the front and focuses it, so it covers the others in the
 * host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.LearningTools.Base;

namespace DorlaTo.LearningTools.AppCode
{
    public class LearningFaceManager
    {
        private Control _ctrl;
        private UcToolbase _toolface;
        private Dictionary<EnumLearning, List<UcToolbase>> _cache = new Dictionary<EnumLearning, List<UcToolbase>>();
        public LearningFaceManager()
        {
        }

        /// <summary>
        /// AddFace adds controls to this host, so the manager must be built with this constructor
        /// before AddFace is called.
        /// </summary>
        public LearningFaceManager(Control ctrl)
            : this()
        {
            _ctrl = ctrl;
        }

        /// <summary>
        /// 当前工具
        /// </summary>
        public UcToolbase CurrentTool
        {
            get
            {
                return _toolface;
            }
        }

        /// <summary>
        /// 清空缓存
        /// </summary>
        public void ClrCache()
        {
            _cache.Clear();
            // The dictionary is set to null, so the manager cannot add faces after this call.
            _cache = null;
            _toolface = null;
            _ctrl = null;
        }

        public void AddFace(EnumLearning learning, LearningFace face)
        {
            if (!_cache.ContainsKey(learning))
            {
                _toolface = LearningFactory.GetInstance().CreateFace(face);
                _toolface.LearningModel = learning;
                _toolface.FaceModel = face;
                _ctrl.Controls.Add(_toolface);
                List<UcToolbase> list = new List<UcToolbase>();
                list.Add(_toolface);
                _cache.Add(learning, list);
            }
            else
            {
                var listface = _cache[learning];
                var listfacestate = listface.Where(s => s.FaceModel == face);
                // An existing control is reused only when exactly one control in the subject's
                // list has this face; otherwise a new one is created and appended to that list.
                if (listfacestate != null && listfacestate.Count() == 1)
                {
                    _toolface = listfacestate.FirstOrDefault();
                }
                else
                {
                    if (listface == null)
                        listface = new List<UcToolbase>();
                    _toolface = LearningFactory.GetInstance().CreateFace(face);
                    _toolface.LearningModel = learning;
                    _toolface.FaceModel = face;
                    _ctrl.Controls.Add(_toolface);
                    listface.Add(_toolface);
                }
            }
            // The host may hold several controls for one subject, so the chosen control is brought
            // to the front to make it the visible one.
            _toolface.BringToFront();
            _toolface.Focus();
        }

        public void ChangeFace(EnumLearning learning, LearningFace face)
        {
            AddFace(learning, face);
        }

        public void ChangeFace(EnumLearning learning, int facenum)
        {
            // The number is cast straight to the enum, so 0 gives PhysicalEmulate whatever the
            // subject.
            ChangeFace(learning, (LearningFace)facenum);
        }
    }
}
