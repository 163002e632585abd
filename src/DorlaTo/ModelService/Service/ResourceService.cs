/*
 * Turns a list of dropped files into resource models. A null list or one containing any empty
 * entry is built directly through ResourceAction. Any other list goes through a modal file-copy
 * progress dialog, whose ResourceBases are returned. The caller's after-create handler is attached
 * in both paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Common.Global;
using DorlaTo.Model.ResModel;
using DorlaTo.ModelService.ResAction;
using DorlaTo.Model.CommidityModel;
using DorlaTo.ModelService.ServiceEventArgs;
using DorlaTo.Platform.Core.App;
using System.Windows.Forms;
using EmitMapper;

namespace DorlaTo.ModelService.Service
{
    public class ResourceService
    {
        public List<ResourceBase> CreateResourcesWithProgress(string[] fileList, ResourceParam resourceParam, EventHandler<ResourceEventArgs> AfterCreateResourceHandler)
        {
            if (IsEmptyFileList(fileList))
            {
                return CreateResources(fileList, resourceParam, AfterCreateResourceHandler);
            }
            else
            {
                // The dialog runs modally; ShowDialog blocks until it closes, and the list it
                // built is then returned.
                FileCopyProcessView view = new FileCopyProcessView(fileList, resourceParam, "");

                view.AfterCreateResourceHandler += AfterCreateResourceHandler;

                view.ShowDialog();

                return view.ResourceBases;
            }
        }


        /// <summary>
        /// 创建资源（创建资源列表）
        /// </summary>
        /// <param name="resourceParam"></param>
        /// <returns></returns>
        public List<ResourceBase> CreateResources(string[] fileList, ResourceParam resourceParam,
            EventHandler<ResourceEventArgs> AfterAddResourceHandler)
        {
            List<ResourceBase> resources = new List<ResourceBase>();

            ResourceAction resourceAction = new ResourceAction();

            resourceAction.AfterAddResourceHandler += AfterAddResourceHandler;

            // A null list becomes a single empty string, so one resource model is still created;
            // for example, null gives [""] and one CreateResourceModel call.
            fileList = NormalizeFileList(fileList);

            foreach (var file in fileList)
            {
                ResourceBase resource = resourceAction.CreateResourceModel(file, resourceParam, "");

                resources.Add(resource);
            }

            return resources;
        }

        /// <summary>
        /// 归一化文件列表（把空字符串加入到文件列表中）
        /// </summary>
        /// <param name="fileList"></param>
        /// <returns></returns>
        private string[] NormalizeFileList(string[] fileList)
        {
            if (fileList == null) return new string[] { string.Empty };

            var f = new string[fileList.Length];

            // A shallow copy, so the caller's array is not the one iterated.
            fileList.CopyTo(f, 0);

            return f;
        }

        /// <summary>
        /// 是否是一个空文件列表（空文件列表是指从Flash空间直接拖到空白处，没有具体的文件）
        /// </summary>
        /// <param name="fileList"></param>
        /// <returns></returns>
        private bool IsEmptyFileList(string[] fileList)
        {
            if (fileList == null) return true;

            var emptyFile = from f in fileList
                            where string.IsNullOrEmpty(f)
                            select f;

            // Any null or empty entry marks the whole list as empty; for example, ["a.png", ""]
            // returns true and takes the direct creation path.
            return emptyFile.Count() > 0;
        }
    }
}
