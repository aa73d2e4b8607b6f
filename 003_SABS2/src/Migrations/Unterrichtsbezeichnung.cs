namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Unterrichtsbezeichnung : DbMigration
    {
        /// <summary>
        /// Nothing to do: the optional free-text lesson title Bezeichnung is already made by
        /// Unterrichte, and its Down drops it with the table.
        /// </summary>
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
