/*
 * Wraps a database resource entity and sets the contract that each resource kind fills in. Each
 * kind decides how its file name and relative path are derived, how its full location is built,
 * and how it is cloned. Subclasses change the wrapped entity in place. UserDir roots every
 * location in a folder for each user next to the application.
 */
using System;
using DorlaTo.Model.Database;
using DorlaTo.Common.FileHelper;
using System.IO;

namespace DorlaTo.Model.ResModel
{
    public abstract class ResourceBase
    {
        public resource res = null;
        public abstract void SetFileNameFromIdAndFormat();
        public abstract void SetFileNameFromPath();
        public abstract void SetPath();

        public string ComiditySignString { get; set; }

        public string UserDir
        {

            get
            {
                return Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "user\\" + this.res.user_platform_id + "\\");
            }
        }

        public abstract string GetFullFileName();
        public abstract string GetFullPathName();
        public abstract ResourceBase Clone(string newId);

        public virtual long RefreshSize()
        {
            // The size is stored on the entity before it is returned, so the record and the return
            // value agree.
            res.size = FileHelper.GetFileSize(this.GetFullFileName());
            return res.size.Value;
        }

        public virtual bool HasWidthHeightInfo()
        {
            // Width and height both have to be positive. A missing width or height makes .Value
            // throw instead of returning false.
            return res.width.Value > 0 && res.height.Value > 0;
        }

        public ResourceBase(resource res, string comiditySignString)
        {
            // Keeps the caller's entity object itself, so every later setter call changes that
            // same object.
            this.res = res;
            this.ComiditySignString = comiditySignString;
        }


    }
}
