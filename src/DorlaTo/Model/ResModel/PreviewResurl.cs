/*
 * A data holder with a single string property, viewInterFaceURL, and no behavior of its own.
 */
using System;
using DorlaTo.Common;

namespace DorlaTo.Model.ResModel
{
    public class PreviewResurl
    {
        public String viewInterFaceURL { get; set; }
    }
}
