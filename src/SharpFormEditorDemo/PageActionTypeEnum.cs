/*
 * Page actions: select, add, remove, escape and four arrow directions.
 */
namespace SharpFormEditorDemo
{
    public enum PageActionTypeEnum
    {
        selected,
        add , 
        remove ,
        esc,
        left,
        up,
        right,
        down
    }
}
