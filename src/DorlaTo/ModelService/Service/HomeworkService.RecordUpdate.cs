/*
 * Reads a UTF-8 JSON record file, parses it untyped, combines it with a given object via
 * composeObj and rewrites the file through SaveRecord when the result's first item is true.
 */
using System;
using System.IO;
using System.Text;
using DorlaTo.ICore.Bus;
using Newtonsoft.Json;
namespace DorlaTo.ModelService.Service{
   public partial class HomeworkService: IHomeworkBus, IDisposable{
        private void UpdateRecord(string recordFile, dynamic obj)
        {
            string recordStr = "";
            using (StreamReader sr = new StreamReader(recordFile, Encoding.UTF8))
            {
                recordStr = sr.ReadToEnd();
                sr.Close();
            }
            dynamic segs=serialObj(recordStr);
            var composed= composeObj(segs,obj);
            if(composed.Item1){
                SaveRecord(recordFile,composed.Item2);
            }
        }

        private Object serialObj(string jsonStr)
        {
            // Without a target type, Json.NET returns token objects such as JObject, which the
            // caller then reads through dynamic.
            return JsonConvert.DeserializeObject(jsonStr);
        }
              
        }
    }
