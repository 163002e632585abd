namespace DorlaTo.ModelService.BaseAction
{
    /// <summary>
    /// Shelf state of a commodity, as kept in bits 8 to 11 of commidity.data_status
    /// (commidity.SetDataSave2ShelfStatus): zero is on the shelf, 0x100 is the first state of a new resource.
    /// </summary>
    public enum EShelfType : long
    {
        Public = 0x0000,
    }
}
