/*
 * Plain data holders with no behavior: aldadexResourceVo pairs an array of Res_List entries with a
 * Total kept as a string, and each Res_List holds six string properties.
 */
namespace DorlaTo.Model.ResModel
{
    public class aldadexResourceVo
    {
        public Res_List[] Res_List;

        public string Total;
    }

    public class Res_List
    {
        public string Resource_Id { get; set; }

        public string Name { get; set; }

        public string Uploader_Org_Name { get; set; }

        public string Sa_Code { get; set; }

        public string Res_Type_First_Name { get; set; }

        public string Format_Type { get; set; }
    }
}
