using System;

namespace DataLayer.Components
{
    /// <summary>A comment on a download; DLanguage 1 is a Chinese download, else an English one.</summary>
    public class DownCommentEntity : Entity
    {
        public int DId { get; set; }
        public int DLanguage { get; set; }
        public string DTitle { get; set; }
        public string DContent { get; set; }
        public string DUserName { get; set; }
        public string DEmail { get; set; }
        public string DUserIp { get; set; }
        public string DReContent { get; set; }
        public DateTime DAddDate { get; set; }
    }
}
