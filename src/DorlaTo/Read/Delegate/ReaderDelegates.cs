/*
 * Declares the reader's event delegate types, each of the form (object sender, args). Some carry
 * an argument class from DorlaTo.Read.Argment, and the rest carry plain EventArgs.
 */
using System;
using DorlaTo.Read.Argment;

namespace DorlaTo.Read.Delegate
{
    /// <summary>
    /// AddHotzone, ResourceChange, ResourceClick and ResourceDBClick share ResourceClickEventArgs.
    /// A method with that signature can subscribe to any of them, but a delegate instance of one
    /// type cannot be assigned to another.
    /// </summary>
    public delegate void AddHotzoneEventHandler(object sender, ResourceClickEventArgs e);
    public delegate void DeleteShapeEventHandler(object sender, EventArgs e);
    public delegate void GetResourceListEventHandler(object sender, EventArgs e);
    public delegate void ResourceChangeEventHandler(object sender, ResourceClickEventArgs e);
    public delegate void MoveToIconGroupEventHandler(object sender, MoveToIconGroupEventArgs e);
    public delegate void MarkWordCompleteEventHandler(object sender, MarkWordCompleteEventArgs e);
    public delegate void ShortCutCompleteEventHandler(object sender, ShortCutCompleteEventArgs e);
    public delegate void ResourceClickEventHandler(object sender, ResourceClickEventArgs e);
    public delegate void ResourceDBClickEventHandler(object sender, ResourceClickEventArgs e);
    public delegate void ZoomwinMinimumEventHandler(object sender, EventArgs e);
    /// <summary>
    /// Carries a TaskIDEventArgs, so the handler is told which transfer task to cancel instead of
    /// getting plain EventArgs.
    /// </summary>
    public delegate void CancelDowloadResEventHandler(object sender, TaskIDEventArgs e);
    public delegate void MovieLoadCompleteEventHandler(object sender, EventArgs e);
    public delegate void DeleteBookMarkEventHandler(object sender, DeleteBookMarkArgs e);
    public delegate void ShowTeachMapEventHandler(object sender, EventArgs e);
    public delegate void RightMoveEventHandler(object sender, EventArgs e);
    public delegate void LeftMoveEventHandler(object sender, EventArgs e);
    public delegate void PreResourceEventHandler(object sender, EventArgs e);
    public delegate void NextResourceEventHandler(object sender, EventArgs e);
    public delegate void GoBackBookEventHandler(object sender, EventArgs e);
    public delegate void CloseEventHandler(object sender, EventArgs e);
}
