/*
 * Keeps a text object's RTF content in its resource file. Save runs the base save, writes Rtf to
 * ResourceFileName and refreshes the resource's recorded size. Load runs the base load and reads
 * Rtf back. InsertSymbol sends a symbol string to the rich text control's handle.
 */
using DorlaTo.Common.FileHelper;
using DorlaTo.Common.WindowsSdk;
using DorlaTo.Model.Database;
using DorlaTo.Model.TeachModel;
using DorlaTo.Model.TeachModel.Object;

namespace DorlaTo.ModelService.TeachAction.ObjectAction
{
	public class TextObjectAction : ObjectBaseAction
    {

        public TextObjectAction()
        {

        }

        public override void Save(TeachObjectBase obj)
        {
            base.Save(obj);
            TextObject t = obj as TextObject;
            FileHelper.SaveString2File(t.Rtf, obj.ResourceFileName);
            // RefreshSize runs after the file is written, so the recorded size reflects the new
            // content.
            t.ResourceModel.RefreshSize();
        }

        public override void Load(TeachObjectBase obj)
        {
            base.Load(obj);
            TextObject t = obj as TextObject;
            //加载文本内容
            t.Rtf = FileHelper.LoadStringFromFile(obj.ResourceFileName);
        }

        public void InsertSymbol(TeachObjectBase obj, string symbol)
        {
            TextObject t = obj as TextObject;
            WinApi.SendMessage(t.RTextHandle, 0xC2, 0, symbol);
        }
    }
}
