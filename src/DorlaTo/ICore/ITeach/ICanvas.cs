/*
 * Creates IObjectBase objects from a type name, a Rectangle and a name, and deletes or copies them
 * by id or by instance.
 */
using System.Drawing;
namespace DorlaTo.ICore.ITeach
{
    public interface ICanvas
    {
        string GetCanvasID();
        IObjectBase CreateObject(string objType, Rectangle position, string name);
        bool DeleteObject(string objID);
        bool DeleteObject(IObjectBase objectBase);
        IObjectBase CopyObject(string objID);
        IObjectBase CopyObject(IObjectBase objectBase);
    }
}
