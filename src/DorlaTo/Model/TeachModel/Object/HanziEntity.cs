/*
 * Plain data classes: a HanziEntity pairs a hanzi string with a list of HanziDataObj entries, each
 * holding pinyin, pronunciation and Chinese strings.
 */
using System;
using System.Collections.Generic;

namespace DorlaTo.Model.TeachModel.Object
{
    public class HanziEntity
    {
        public string hanzi { get; set; }
        public List<HanziDataObj> hanzidata { get; set; }
    }

    public class HanziDataObj
    {
        public string DisplayPinYin { get; set; }
        public string Pronunciation { get; set; }
        public string Chinese { get; set; }
    }
}
