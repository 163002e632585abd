/*
 * Carries the paging arguments for one video query: the search text or id string (video), the page
 * number (pn) and the page size (rn).
 */
namespace DorlaTo.Read.VideoCenter
{
    public class PageInfo
    {
        public PageInfo(string video1, int p, int r)
        {
            video = video1;
            pn = p;
            rn = r;
        }

        public string video { get; set; }
        public int pn { get; set; }
        public int rn { get; set; }
    }
}
