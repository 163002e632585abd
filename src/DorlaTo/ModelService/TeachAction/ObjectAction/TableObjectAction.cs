/*
 * Stores a table object's Table model as XML in its resource file and reads it back. Save creates
 * the file's directory when it is missing, then serializes TableModel. Load deserializes inside a
 * delegate handed to MultisTask.TaskHandler, so TableModel is set only when that delegate runs.
 * Neither Save nor Load calls the base class.
 */
using System.IO;
using System.Xml.Serialization;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.WindowsSdk;
using DorlaTo.Model.Database;
using DorlaTo.Model.TeachModel;
using DorlaTo.Model.TeachModel.Object;

namespace DorlaTo.ModelService.TeachAction.ObjectAction
{
    public class TableObjectAction : ObjectBaseAction
    {

        public TableObjectAction()
        {

        }

        public override void Save(TeachObjectBase obj)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Table));
            // The cast uses as, so obj is expected to be a TableObject.
            TableObject t = obj as TableObject;

            if (!Directory.Exists(Path.GetDirectoryName(t.ResourceFileName))) Directory.CreateDirectory(Path.GetDirectoryName(t.ResourceFileName));

            using (TextWriter writer = new StreamWriter(t.ResourceFileName))
            {
                serializer.Serialize(writer, t.TableModel);
                writer.Close();
            }
        }

        public override void Load(TeachObjectBase obj)
        {
            MultisTask.TaskHandler(2, () =>
            {
                TableObject t = obj as TableObject;
                XmlSerializer deserializer = new XmlSerializer(typeof(Table));
                Table m = null;
                // The file is opened with FileMode.Open, which throws if it does not exist.
                using (FileStream Stream = new FileStream(t.ResourceFileName, FileMode.Open))
                {
                    m = (Table)deserializer.Deserialize(Stream);
                    t.TableModel = m;
                }
            });
        }

        public void InsertSymbol(TeachObjectBase obj, string symbol)
        {
            TableObject t = obj as TableObject;
            // The symbol is passed as the message's string argument to the control behind
            // RTextHandle.
            WinApi.SendMessage(t.RTextHandle, 0xC2, 0, symbol);      
        }
    }
}
