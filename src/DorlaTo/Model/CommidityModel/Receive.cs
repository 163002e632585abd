/*
 * Holds a result list in which each resultClass links a bookID and entityPackageId to a list of
 * att_Down entries; result starts null.
 */
using System.Collections.Generic;
using DorlaTo.Model.ServerModel;
using DorlaTo.Model.Database;

namespace DorlaTo.Model.CommidityModel
{
    public class Receive
    {
        public List<resultClass> result = null;
    }
    public class resultClass
    {
        public string bookID;
        public string entityPackageId;
        public List<att_Down> devices;
    }
}
