/*
 * Reads updater settings from two XML files whenever an instance is built, including the first
 * access to Instance. The installed version comes from ./updateconfig/update.xml, and product
 * type, branch type and host come from the appSettings section of ../config/dorlato.app.config.
 * Both paths are relative to the working directory, and the values are then served through
 * settable properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Teacher.DorlaTo.Updater.Service {
    public class ConfigService {
        private static ConfigService _instance;
        private string _version = string.Empty;
        private string _projectType = string.Empty;
        private string _productType = string.Empty;
        private string _url = string.Empty;

        public string Version {
            get { return _version; }
            set { _version = value; }
        }

        public string ProjectType {
            get { return _projectType; }
            set { _projectType = value; }
        }

        public string ProductType {
            get { return _productType; }
            set { _productType = value; }
        }

        public string Url {
            get { return _url; }
            set { _url = value; }
        }

        public static ConfigService Instance {
            get {
                if (_instance == null) {
                    _instance = new ConfigService();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Construction reads the files at once, so errors from LoadAppConfig surface from the
        /// constructor and from the first Instance access.
        /// </summary>
        public ConfigService() {
            LoadConfig();
        }
        /// <summary>
        /// 加载配置信息
        /// </summary>
        private void LoadConfig() {
            LoadVersion();
            LoadAppConfig();
        }
        /// <summary>
        /// 加载版本信息
        /// </summary>
        private void LoadVersion() {
            try {
                XElement lastUpdateDocument = XElement.Load(@"./updateconfig/update.xml");
                XElement versionElm = lastUpdateDocument.Element("version");
                _version = versionElm.Value;
            }
            catch {
                _version = "";
            }
        }

        /// <summary>
        /// 加载应用程序配置
        /// </summary>
        private void LoadAppConfig() {
            //完整资源访问地址
            XElement appConfig = XElement.Load(@"../config/dorlato.app.config");
            IEnumerable<XElement> items = appConfig.Element("appSettings").Elements();
            // First throws when no item carries the key, and an item without a key attribute
            // throws on .Value when it is reached, so all three keys must exist.
            XElement productType = items.Where(i => i.Attribute("key").Value == "productType").First();
            XElement branchType = items.Where(i => i.Attribute("key").Value == "branchType").First();
            XElement host = items.Where(i => i.Attribute("key").Value == "host").First();
            _productType = productType.Attribute("value").Value;
            // The branchType setting feeds ProjectType, which Program lowercases to pick the
            // executable name.
            _projectType = branchType.Attribute("value").Value;
            _url = host.Attribute("value").Value;
        }
    }
}
