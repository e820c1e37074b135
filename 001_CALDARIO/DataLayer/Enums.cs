namespace DataLayer
{
    /// <summary>Where Common.sink reads a value from.</summary>
    public enum MethodType { Form = 0, QueryString = 1, Request = 2 }

    /// <summary>What Common.sink turns the value into.</summary>
    public enum DataType { String = 1, Bool = 2, Int32 = 3, DateTime = 4, Float = 5, Email = 6 }

    /// <summary>Common.sink's required flag: 1 refuses an empty value.</summary>
    public enum DataRequired { NoRequired = 0, Required = 1 }

    /// <summary>What RUD_... does with an entity.</summary>
    public enum DataTable_Action { Insert = 0, Update = 1, Delete = 2 }

    /// <summary>The kind of message EventMessage.MessageBox shows.</summary>
    public enum MessageType { Success = 1, Error = 2, Information = 3 }

    /// <summary>A head-menu button's URL is a link or a script.</summary>
    public enum UrlType { Href = 0, JavaScript = 1 }

    /// <summary>The front a page or a row belongs to (SetTitle, the language columns).</summary>
    public enum Language { En = 0, Font = 1 }

    /// <summary>The language Votes.GetVoteClassEntityDefault picks the current vote of.</summary>
    public enum VoteDefaultRole { Font = 1 }

    public class EnumHelper
    {
        /// <summary>QueryParam.OrderType values.</summary>
        public enum OrderType { Asc = 0, Desc = 1 }
    }
}

namespace DataLayer.Components
{
    /// <summary>A role's right on a module: bits of AdminPremission.PValue.</summary>
    public enum PopedomType { Browse = 2, Add = 4, Edit = 8, Delete = 16 }

    /// <summary>The icon EventMessage.MessageBox shows.</summary>
    public enum Icon_Type { None = 0, Success = 1, Error = 2, Information = 3, Ask = 4 }
}
