namespace Rose.Common.DataAccessLayer
{
    using System;
    
    public partial class TUser : IEntity
    {
        public int ID { get; set; }
        /// <summary>
        /// The sign-in name, matched against the identity name of the current principal.
        /// </summary>
        public string UserName { get; set; }
        public string FullName { get; set; }
    }
}
