/*
 * Builds the lookup from toolbar item type to display name, pairing each name with the enum value
 * equal to its position in the array.
 */
using System.Collections.Generic;

namespace DrawTool.BLL
{
    public class ToolInfos
    {
        public Dictionary<ToolsItemType, string> Items = new Dictionary<ToolsItemType, string>();
        /// <summary>
        /// The order must match ToolsItemType's numeric values: index 0 goes to the value 0, and so
        /// on, so adding or moving a name shifts every later mapping.
        /// </summary>
        private string[] ItemNameArray = { "选择","绘制","透明板"
,"黑板"
,"截屏"
            ,"录屏"
 ,"文件"
           ,"互联课堂","开始互联课堂",
              "屏幕广播"  ,"屏幕监控"  ,"锁屏"  ,"课堂评测"  ,"发送文件"  ,"结束互联课堂"
 
            ,"小工具集" ,"探照灯" , "幕布"
        
           ,"画笔" ,"画笔_红" ,"画笔_蓝" ,"画笔_黑" ,"画笔_白"
            ,"随写板" ,"橡皮擦"
            , "清空"
             ,"保存" ,"返回" ,"课堂记录" ,"移动授课" ,"开始移动授课"
              ,"远程控制"  ,"移动展台"  ,"投屏"   ,"远程桌面"  ,"拍照"  ,"摄像"  ,"课件演示"  ,"结束移动授课"  ,"停止遥控"  ,"倒计时"
               ,"退出"
        };
        /// <summary>
        /// Calling this a second time throws, because Dictionary.Add rejects the keys already
        /// present.
        /// </summary>
        public void LoadData()
        {
            int count = 0;
            foreach (string itemName in ItemNameArray)
            {
                ToolsItemType key = (ToolsItemType)count;
                Items.Add(key,itemName);
                count++;
            }
        }
      
    }
}
