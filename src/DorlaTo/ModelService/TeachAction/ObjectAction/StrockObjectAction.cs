/*
 * Reads and writes the text resource file of a StrockToolObject. The first line of the file is the
 * character itself. Each following line holds three semicolon-separated fields, which are parsed
 * into a HanziDataObj. Load builds the entity and attaches it as ChineseEntity, and Save writes it
 * back in the same layout.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Model.TeachModel.Object;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Model.ResModel;
using DorlaTo.Model;
using DorlaTo.Model.TeachModel;
using System.IO;
using System.Text.RegularExpressions;

namespace DorlaTo.ModelService.TeachAction.ObjectAction
{
    public class StrockObjectAction : ObjectBaseAction
    {
        public StrockObjectAction()
        {
            
        }

        public override void Load(DorlaTo.Model.TeachModel.TeachObjectBase obj)
        {
            base.Load(obj);
            try
            {
                // A missing resource file leaves ChineseEntity unchanged, and so does any
                // exception thrown while reading.
                if (!File.Exists(obj.ResourceFileName))
                    return;
                HanziEntity hanziEntity = null;
                using (StreamReader sr = new StreamReader(obj.ResourceFileName))
                {
                    hanziEntity = new HanziEntity();
                    string line = sr.ReadLine();
                    hanziEntity.hanzi = line;
                    line = sr.ReadLine();
                    // Group 1 is word characters, group 2 is everything up to the last semicolon,
                    // and group 3 is word characters, optional whitespace and at most one digit.
                    // Example: "ma;mā;ma1" gives DisplayPinYin "ma", Pronunciation "mā" and
                    // Chinese "ma1".
                    string pattern = @"(\w*);(.*);(\w*\s*\d{0,1})";
                    Regex regex = null;
                    HanziDataObj hanziData = null;
                    hanziEntity.hanzidata = new List<HanziDataObj>();
                    // Reading stops at the first empty line or at end of file, so entries after a
                    // blank line are ignored; lines that do not match are skipped.
                    while (!string.IsNullOrEmpty(line))
                    {
                        hanziData = new HanziDataObj();
                        regex = new Regex(pattern);
                        Match match = regex.Match(line);
                        if (match.Success)
                        {
                            hanziData.DisplayPinYin = match.Groups[1].Value;
                            hanziData.Pronunciation = match.Groups[2].Value;
                            hanziData.Chinese = match.Groups[3].Value;
                            hanziEntity.hanzidata.Add(hanziData);
                        }
                        line = sr.ReadLine();
                    }
                }
                (obj as StrockToolObject).ChineseEntity = hanziEntity;
            }
            catch (Exception ex)
            { 
                
            }
        }

        public override void Save(DorlaTo.Model.TeachModel.TeachObjectBase obj)
        {
            base.Save(obj);
            try
            {
                StrockToolObject temp = obj as StrockToolObject;
                if (temp.ChineseEntity == null)
                {
                    // Throwing here passes to the caller through the catch; nothing is
                    // written.
                    throw new ApplicationException("获取数据异常：数据为null");
                }
                using (StreamWriter sw = new StreamWriter(obj.ResourceFileName))
                {
                    sw.WriteLine(temp.ChineseEntity.hanzi);
                    foreach (HanziDataObj hanziData in temp.ChineseEntity.hanzidata)
                    {
                        // Each entry is written as three semicolon-joined fields, which is the
                        // layout Load parses.
                        sw.WriteLine("{0};{1};{2}",
                            hanziData.DisplayPinYin,
                        hanziData.Pronunciation,
                        hanziData.Chinese);
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }

        }
    }
}
