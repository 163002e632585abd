using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace DorlaTo.Model.TeachModel
{
    /// <summary>
    /// A courseware page template: Page0Model styles the first (cover) page, Page1Model every
    /// other page. Stored as JSON in [TemplateDir]\json\[Name].t .
    /// </summary>
    public class TemplateModel
    {
        public string Name { get; set; }
        //用户自定义模板（可删除）
        public bool CustomTemplate { get; set; }
        public TemplatePageModel Page0Model { get; set; }
        public TemplatePageModel Page1Model { get; set; }

        public void Initialize()
        {
            Page0Model = new TemplatePageModel() { ApplyIndex = 0 };
            Page1Model = new TemplatePageModel() { ApplyIndex = 1 };
        }

        public List<TemplatePageModel> GetPageModels()
        {
            return new List<TemplatePageModel>() { Page0Model, Page1Model };
        }

        /// <summary>
        /// The template page for a zero-based page index: the cover for 0, the body page otherwise.
        /// </summary>
        public TemplatePageModel GetApplyPageTemplate(int pageIndex)
        {
            return pageIndex == 0 ? Page0Model : Page1Model;
        }

        /// <summary>
        /// A deep copy through the stored form; the background resources are not copied.
        /// </summary>
        public TemplateModel Copy()
        {
            return JsonConvert.DeserializeObject<TemplateModel>(JsonConvert.SerializeObject(this));
        }

        public void Serialize(string templateDir)
        {
            string dir = Path.Combine(templateDir, "json");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, Name + ".t"), JsonConvert.SerializeObject(this));
        }
    }
}
