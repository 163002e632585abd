/*
 * Runs an endless named-pipe server on "PathMsg". Each client may send one saved file path, which
 * is decoded and passed to DbOperate.SaveSqliteDb. Any exception ends the loop, gets logged, and
 * returns from the method.
 */
using log4net;
using System;
using System.IO.Pipes;
using System.Linq;
using System.Text;
using System.Windows;

namespace DrawTool.BLL
{
    public class PipeOperate
    {
        private static readonly ILog _logger = LogManager.GetLogger("StartWindow");
        private DbOperate dbOper = new DbOperate();
        /// <summary>
        /// Blocks in WaitForConnection for each client, so it is meant to run on its own thread;
        /// the object parameter fits a parameterized thread start.
        /// </summary>
        public void PipeServer(object data)
        {
            try
            {
               while (true)
               {
                   // A new single-instance server stream is created for each client and closed
                   // after one message.
                   NamedPipeServerStream pipe = new NamedPipeServerStream("PathMsg");
                   pipe.WaitForConnection();
                   //从一个管道中读取所有数据
                   byte[] bytes = new byte[1024];
                   // A single Read of at most 1024 bytes is taken as the whole message; longer
                   // messages are cut off at what this read returns.
                   int i = pipe.Read(bytes, 0, 1024);
                   bytes = bytes.Take(i).ToArray<byte>();
                   //读取数据完成，文件已经保存到默认目录,使用Encoding.Default.GetString(bytes)获取保存的文件路径和名称
                   string savefile = Encoding.Default.GetString(bytes);
                   // The text is decoded with Encoding.Default, so the client must send it in that
                   // same encoding.
                   dbOper.SaveSqliteDb(savefile);
                   pipe.Close();
                   System.Threading.Thread.Sleep(200);
               }
            }
            catch (Exception _err)
            {
                _logger.Error("管道服务接收保存的录像名称及信息。出错：" + _err.Message);

            }
        }
       
    }
}
