namespace Rose.Common.BusinessLayer.User
{
    /// <summary>
    /// A position that a user holds in one discipline, as the calling program gives it.
    /// </summary>
    public class Role
    {
        public int PositionID { get; set; }
        public int DisciplineID { get; set; }
    }
}
