namespace DorlaTo.Model {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    
    
    /// <summary>
    /// 对序列化操作类
    ///</summary>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.233")]
    public class DbDatasSerializer {
        public DorlaTo.Model.Database.commidity commidity;

        public DorlaTo.Model.Database.teach_project teach_project;

        [field: System.NonSerializedAttribute()
        , System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Func<DorlaTo.Model.TeachModel.ProjectModel, IEnumerable<DorlaTo.Model.Database.teach_flow_node>> GetFlowNodeCallback;

        [field: System.NonSerializedAttribute()
        , System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Func<DorlaTo.Model.TeachModel.NodeModel, IEnumerable<DorlaTo.Model.Database.teach_page>> GetPagesCallback;

        [field: System.NonSerializedAttribute()
        , System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Func<DorlaTo.Model.TeachModel.PageModel, IEnumerable<DorlaTo.Model.Database.resource>> GetResourcesCallback;

        [field: System.NonSerializedAttribute()
        , System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Func<DorlaTo.Model.Database.resource, DorlaTo.Model.Database.teach_object_property> GetObjectCallback;

        [field: System.NonSerializedAttribute()
        , System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Func<string, DorlaTo.Model.Database.fill> GetFillCallback;

        [field: System.NonSerializedAttribute()
        , System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Func<string, DorlaTo.Model.Database.resource> GetResourceCallback;

        public string ProjectVersion = "1.0";       

        public DbDatasSerializer() {
            this.resourcelist = new System.Collections.Generic.List<DorlaTo.Model.Database.resource>();
            this.teach_object_propertylist = new System.Collections.Generic.List<DorlaTo.Model.Database.teach_object_property>();
            this.teach_pagelist = new System.Collections.Generic.List<DorlaTo.Model.Database.teach_page>();
            this.filllist = new System.Collections.Generic.List<DorlaTo.Model.Database.fill>();
            this.teach_flow_nodelist = new System.Collections.Generic.List<DorlaTo.Model.Database.teach_flow_node>();
            this.table_extension = new System.Collections.Generic.List<DorlaTo.Model.Database.table_extension>();
        }

        public System.Collections.Generic.List<DorlaTo.Model.Database.resource> resourcelist {
            get;
            set;
        }

        public System.Collections.Generic.List<DorlaTo.Model.Database.teach_object_property> teach_object_propertylist {
            get;
            set;
        }

        public System.Collections.Generic.List<DorlaTo.Model.Database.teach_page> teach_pagelist {
            get;
            set;
        }

        public System.Collections.Generic.List<DorlaTo.Model.Database.fill> filllist {
            get;
            set;
        }

        public System.Collections.Generic.List<DorlaTo.Model.Database.teach_flow_node> teach_flow_nodelist {
            get;
            set;
        }

        public System.Collections.Generic.List<DorlaTo.Model.Database.table_extension> table_extension {
            get;
            set;
        }

        public bool Addresource(DorlaTo.Model.ResModel.ResourceModel entity) {
            if ((entity == null)) {
                return false;
			}
            var lstobj = from item in resourcelist where item.id == entity.res.id select item ;
            if (lstobj.Count() == 0) {
                resourcelist.Add(entity.res);
                return true;
			}
            return false;
        }
        
        public void Addteach_object_property(DorlaTo.Model.TeachModel.TeachObjectBase entity) {
            if ((entity == null)) {
                return;
            }
            var lstobj = from item in teach_object_propertylist where item.id == entity.ObjProptrey.id select item ;
            if (lstobj.Count() == 0) {
                teach_object_propertylist.Add(entity.ObjProptrey);
                FillExtensionFields<DorlaTo.Model.TeachModel.TeachObjectBase>(entity, e => e.ResourceModel.res.GetType().Name, e => e.ResourceModel.res.id, e => e.PID, table_extension); 
            }
        }
        
        public void Addteach_page(DorlaTo.Model.TeachModel.PageModel entity) {
            if ((entity == null)) {
                return;
            }
            var lstobj = from item in teach_pagelist where item.id == entity.Teach_page.id select item ;
            if (lstobj.Count() == 0) {
                teach_pagelist.Add(entity.Teach_page);               
                FillExtensionFields<DorlaTo.Model.TeachModel.PageModel>(entity, e => e.Teach_page.GetType().Name, e => e.Teach_page.id,e => e.PID , table_extension);
            }
        }
        
        public void Addfill(DorlaTo.Model.TeachModel.FillModel entity) {
            if ((entity == null)) {
                return;
            }
            var lstobj = from item in filllist where item.id == entity.Fill.id select item ;
            if (lstobj.Count() == 0) {
                filllist.Add(entity.Fill);
                FillExtensionFields<DorlaTo.Model.TeachModel.FillModel>(entity, e => e.Fill.GetType().Name, e => e.Fill.id, e => e.PID , table_extension);
            }
        }
        
        public void Addteach_flow_node(DorlaTo.Model.TeachModel.NodeModel entity) {
            if ((entity == null)) {
                return;
            }
            var lstobj = from item in teach_flow_nodelist where item.id == entity.Teach_flow_node.id select item ;
            if (lstobj.Count() == 0) {
                teach_flow_nodelist.Add(entity.Teach_flow_node);
                FillExtensionFields<DorlaTo.Model.TeachModel.NodeModel>(entity, e => e.Teach_flow_node.GetType().Name, e => e.Teach_flow_node.id, e => e.PID, table_extension);
            }
        }

        private void FillExtesionTable<Tobj>(IEnumerable<Tobj> lstEntity, Func<Tobj,string> getTableName, Func<Tobj, string> getTableID, Func<Tobj,string> getFieldID, List<DorlaTo.Model.Database.table_extension> extFields) {
            foreach (var item in lstEntity) {
                FillExtensionFields<Tobj>(item, getTableName, getTableID,getFieldID ,extFields);
            }
        }

        private void FillExtensionFields<Tobj>(Tobj instance, Func<Tobj, string> getTableName, Func<Tobj, string> getTableID,Func<Tobj,string> getFieldID , List<DorlaTo.Model.Database.table_extension> extFields) {
            if (instance == null)
                throw new NullReferenceException("");
            string propText = ObjectPropertyToString(instance); //Attribute
            if (propText.Length == 0)
                return;
            DorlaTo.Model.Database.table_extension tableExtFields = new DorlaTo.Model.Database.table_extension();
            tableExtFields.id = getFieldID(instance);
            tableExtFields.tableName = getTableName(instance);
            tableExtFields.tableValue = getTableID(instance);
            tableExtFields.ext0 = propText;
            tableExtFields.ext1 = teach_project.id;
            extFields.Add(tableExtFields);
        }

        /// <summary>
        /// 取出扩展表指定的数据 
        /// </summary>
        public DorlaTo.Model.Database.table_extension FindTableExtension(Func<DorlaTo.Model.Database.table_extension, bool> predicate){
            var result = table_extension.FirstOrDefault(predicate);
            if(result == null)
                result =new DorlaTo.Model.Database.table_extension(); 
            return result;
        }

        /// <summary>
        /// 通过文本设置对象字段
        /// </summary>
        public void ObjectPropertyFromString(object instance, string propText) {
            if (String.IsNullOrEmpty(propText))
                return;
            Dictionary<string, string> dic = new Dictionary<string, string>();
            System.IO.StringReader reader = new System.IO.StringReader(propText);
            string strLine = "";
            do {
                strLine = reader.ReadLine();
                if(string.IsNullOrEmpty(strLine)){
                    break;
                }
                int at = strLine.IndexOf(":");
                dic.Add(strLine.Substring(0, at), strLine.Substring(at + 1));

            } while (strLine.Length!=0);

            var lstattr = from property in instance.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                            where Attribute.IsDefined(property, typeof(DorlaTo.Common.Extension.FieldExtensionAttribute)) 
                            select property;
            foreach (var ps in lstattr) {
                if (dic.ContainsKey(ps.Name))
                    DorlaTo.Common.Extension.ReflectionExtension.SetValueFromString(ps, instance, dic[ps.Name]); 
            }
        }
        /// <summary>
        /// 取对象扩展扩展字段及字义
        /// </summary>
        private string ObjectPropertyToString(object instance) {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            var lstattr = from property in instance.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                          where Attribute.IsDefined(property, typeof(DorlaTo.Common.Extension.FieldExtensionAttribute))
                          select property;
            foreach (var ps in lstattr) {
                s.AppendFormat("{0}:{1}" , ps.Name ,DorlaTo.Common.Extension.ReflectionExtension.GetValueToString(ps, instance));
                s.AppendLine("");
            }
            return s.ToString();
        }
    }
}
