namespace DorlaTo.Model.ServerModel
{
    /// <summary>
    /// Answer of res_evaluate; _APP_RESULT_OPT_CODE tells whether the rating was taken.
    /// </summary>
    public class EvaluateResourceModel
    {
        public int _APP_RESULT_OPT_CODE { get; set; }
    }
}
