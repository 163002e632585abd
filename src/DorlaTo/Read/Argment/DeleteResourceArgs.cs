/*
 * Wraps a ResourceVo as event arguments for a delete, passing it to the ResourceArgs base and
 * exposing it read-only through Resource.
 */
using System;
using DorlaTo.Model.ResModel.Vo;

namespace DorlaTo.Read.Argment
{
    public class DeleteResourceArgs:ResourceArgs
    {
        private ResourceVo vo;
        public ResourceVo Resource
        {
            get { return vo; }
        }
        public DeleteResourceArgs(ResourceVo vo) : base(vo)
        {
            this.vo = vo;
        }
    }
}
