namespace DorlaTo.Read.Service
{
    /// <summary>
    /// A queued reader instruction (AsyInstructionService): the worker that runs it and the value
    /// it was queued with.
    /// </summary>
    public delegate void DlgtInstructionFunc(object sender, object param);
}
