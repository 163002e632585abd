namespace DorlaTo.Teach.NewCour
{
    /// <summary>
    /// The book picked in the book selection window (FrmSelectBook); null while none is picked.
    /// </summary>
    public static class SelectModel
    {
        public static string SelectBookId { get; set; }
    }
}
