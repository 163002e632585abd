/*
 * Target type for QuareniaBI's JSON reply; it declares no members.
 */
namespace DorlaTo.Read.Service
{
    public class QuareniaEntity
    {
    }
}
