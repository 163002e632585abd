/*
 * Registers the ".dbb" extension under HKEY_CLASSES_ROOT so that opening such a file starts the
 * blackboard program shipped beside the application. It writes the keys only when the program file
 * exists, creating them the first time and afterwards correcting only the open command. Failures,
 * such as lacking rights to write the registry, are logged and not thrown.
 */
using DrawTool.BaseClass;
using log4net;
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows;

namespace DrawTool.BLL
{
    class RegExtOperate
    {
        private static readonly ILog _logger = LogManager.GetLogger("RegExtOperate");

        public void RegFileExt()
        {
            try
            {
                string execPath = @"BlackBoardTool\bin\Teacher.DorlaTo.BlackBord.exe";
                string fileFullPath = Path.Combine(GlobalInfos.ExePath, execPath);
                // Nothing is registered when the target program is missing.
                if (!File.Exists(fileFullPath))
                {
                    return;
                }

                string Ext = ".dbb";
                string ProgID = "dbb_auto_file";
                string ContentType = "application/dbb";
                // Both the program path and the opened file's "%1" are quoted, so paths containing
                // spaces reach the program as single arguments.
                string launch = "\"" + fileFullPath + "\" \"%1\"";

                // The presence of the ProgID key decides between a full first-time registration
                // and only updating the open command.
                RegistryKey reg = Registry.ClassesRoot.OpenSubKey(ProgID);
                if (reg == null)
                {
                    // Maps the extension to the ProgID and records its content type.
                    RegistryKey keyExt = Registry.ClassesRoot.CreateSubKey(Ext);
                    keyExt.SetValue("", ProgID);
                    keyExt.SetValue(@"Content Type", ContentType);

                    keyExt = Registry.ClassesRoot.CreateSubKey(ProgID);
                    keyExt.SetValue("", ProgID);

                    // The open command sits under the ProgID key at Shell\Open\Command, and its
                    // default value holds the launch line.
                    keyExt = keyExt.CreateSubKey(@"Shell\Open\Command");
                    keyExt.SetValue("", launch);
                    keyExt.Close();
                    _logger.Info("设置文件关联操作成功！");
                }
                else
                {
                    RegistryKey commandKey = reg.OpenSubKey(@"Shell\Open\Command", true);
                    // The command is rewritten only when it is missing or differs from the current
                    // launch line, for example after the application folder has moved. If the
                    // command key itself is absent, nothing is changed.
                    if (commandKey != null && (commandKey.GetValue("") == null||(commandKey.GetValue("").ToString())!= launch))
                    {
                        commandKey.SetValue("", launch);
                        commandKey.Close();
                    }
                }
            }
            catch (Exception _Err)
            {
                _logger.ErrorFormat("设置文件关联失败！{0}", _Err.Message);
            }
        }

        
    }
}
