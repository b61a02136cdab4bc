/*
 * Holds a sharing service's name, title and type, and derives its icon file name and a sharer link
 * ending ready for the page address.
 */
namespace ralmeVio.Web.Core {
    public class ShareThisService {
        public string name { get; set; }

        public string title { get; set; }

        public string type { get; set; }

        public string Image { get { return name + "_32.png"; } }

        public string ShareUrl { get { return "http://wd.sharethis.com/api/sharer.php?destination=" + name + "&url="; } }
    }
}
