/*
 * Holds the active project, flow node, page and teaching object plus the courseware state, and
 * raises an event whenever one of them actually changes. Each object setter passes the previous
 * value, the new value and the current state to subscribers, while State passes only the new
 * state. Dispose drops every subscriber and the template callback and clears the four references
 * without raising events.
 */
using System;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.TeachModel;

namespace DorlaTo.Teach.Models
{
    /// <summary>
    /// 教学环境：当前激活的项目、流程节点、页面和教学对象；
    /// 每次变化都以（旧值，新值，当前状态）通知订阅者
    /// </summary>
    public class TeachContext : ITeachContext
    {
        private ProjectModel _project;
        private NodeModel _node;
        private PageModel _page;
        private TeachObjectBase _object;
        private CoursewareState _state;

        public event Action<CoursewareState> StatChanged;
        public event Action<ProjectModel, ProjectModel, CoursewareState> ProjectChanged;
        public event Action<NodeModel, NodeModel, CoursewareState> NodeChanged;
        public event Action<PageModel, PageModel, CoursewareState> PageChanged;
        public event Action<TeachObjectBase, TeachObjectBase, CoursewareState> ObjectChanged;

        public Action<TemplateModel> ApplyTemplateCallBack { get; set; }

        public CoursewareState State
        {
            get { return _state; }
            set
            {
                // Value equality suppresses repeat notifications, so setting the same state twice
                // raises StatChanged only once.
                if (_state == value)
                {
                    return;
                }
                _state = value;
                StatChanged?.Invoke(value);
            }
        }

        public ProjectModel ActivieProject
        {
            get { return _project; }
            set
            {
                // Identity, not equality, decides a change: an equal but distinct project still
                // raises ProjectChanged, and null replaced by null raises nothing.
                if (ReferenceEquals(_project, value))
                {
                    return;
                }
                // The old value is captured before assignment, so handlers get both sides and can
                // also read the new value from the property.
                ProjectModel old = _project;
                _project = value;
                // Passes the state current at the moment of the change; changing State alone never
                // raises this event.
                ProjectChanged?.Invoke(old, value, _state);
            }
        }

        public NodeModel ActivieNode
        {
            get { return _node; }
            set
            {
                if (ReferenceEquals(_node, value))
                {
                    return;
                }
                NodeModel old = _node;
                _node = value;
                NodeChanged?.Invoke(old, value, _state);
            }
        }

        public PageModel AcitivePage
        {
            get { return _page; }
            set
            {
                if (ReferenceEquals(_page, value))
                {
                    return;
                }
                PageModel old = _page;
                _page = value;
                PageChanged?.Invoke(old, value, _state);
            }
        }

        public TeachObjectBase ActivieObject
        {
            get { return _object; }
            set
            {
                if (ReferenceEquals(_object, value))
                {
                    return;
                }
                TeachObjectBase old = _object;
                _object = value;
                ObjectChanged?.Invoke(old, value, _state);
            }
        }

        /// <summary>
        /// 释放：清空当前对象并解除所有订阅
        /// </summary>
        public void Dispose()
        {
            // Setting the events to null inside the class removes all handlers at once, so later
            // changes notify no one.
            StatChanged = null;
            ProjectChanged = null;
            NodeChanged = null;
            PageChanged = null;
            ObjectChanged = null;
            ApplyTemplateCallBack = null;
            _object = null;
            _page = null;
            _node = null;
            _project = null;
        }
    }
}
