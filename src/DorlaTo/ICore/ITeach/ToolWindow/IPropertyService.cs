/*
 * Takes any object as the current selection, typed only as Object.
 */
using System;

namespace DorlaTo.ICore.ITeach.ToolWindow
{
    public interface IPropertyService
    {
        void SetSelectedObject(Object obj);
    }
}
