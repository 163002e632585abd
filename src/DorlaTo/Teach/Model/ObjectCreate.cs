using System;
using DorlaTo.ICore.ITeach;

namespace DorlaTo.Teach.Model
{
    /// <summary>
    /// An armed insert: the control type to create and how to create it from the material the
    /// type asks for. Arming puts the current page into its add state, so that the next click on
    /// the page runs the EditorObject.ObjectCreate command, which uses this object once.
    /// </summary>
    public class ObjectCreate
    {
        public ObjectCreate(TeachDesginerManager manager)
        {
            if (manager != null)
            {
                manager.SetPageAddState(true);
            }
        }

        /// <summary>
        /// The control type of the object to create.
        /// </summary>
        public ITeachControlType CreateType { get; set; }

        /// <summary>
        /// Creates the object from the full name of the chosen material.
        /// </summary>
        public Func<string, ITeachControl> CreateInvoker { get; set; }
    }
}
