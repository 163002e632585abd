using DorlaTo.Platform.Core.App;
using Unity;

namespace DorlaTo.Read.ResourceBranch.Service
{
    /// <summary>
    /// The answer of the SELBEVEX branch's resource library: ret_code "10000" is success;
    /// upload_url is where a file is to be sent.
    /// </summary>
    public class UploadUrlModel
    {
        public string ret_code { get; set; }
        public string ret_msg { get; set; }
        public string upload_url { get; set; }
    }

    /// <summary>
    /// The SELBEVEX branch's resource library: ask where a file of a size is to be uploaded, and
    /// record an uploaded file as a resource of a book.
    /// </summary>
    public class SELBEVEXService
    {
        /// <summary>
        /// The upload address for a file of size bytes; null when the server cannot be reached.
        /// </summary>
        public UploadUrlModel GetResourceUploadUrl(string size, string token)
        {
            WebRequest request = WebRequest.Create("res_getUploadUrl", "appRequest", RestSharp.Method.POST);
            request.AddWebParam("file_size", size);
            request.AddWebParam("token", token);
            return Execute(request);
        }

        /// <summary>
        /// Records the uploaded file (fileurl) as a resource of the book.
        /// </summary>
        public UploadUrlModel SaveResource(string resType, string title, string shareTo, string bookId, string code,
            string fileurl, string token, string contentTypeName)
        {
            WebRequest request = WebRequest.Create("res_saveUploaded", "appRequest", RestSharp.Method.POST);
            request.AddWebParam("res_type", resType);
            request.AddWebParam("title", title);
            request.AddWebParam("share_to", shareTo);
            request.AddWebParam("book_id", bookId);
            request.AddWebParam("code", code);
            request.AddWebParam("file_url", fileurl);
            request.AddWebParam("token", token);
            request.AddWebParam("type_content", contentTypeName);
            return Execute(request);
        }

        private static UploadUrlModel Execute(WebRequest request)
        {
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            var result = client.Execute<UploadUrlModel>(request);
            return result.AccessSccuessed ? result.Entity : null;
        }
    }
}
