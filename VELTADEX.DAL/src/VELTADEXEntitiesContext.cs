using System;
using System.Data.Entity;
using System.Data.SqlClient;

namespace VELTADEX.DAL
{
    using UTL;

    public class VELTADEXEntitiesContext : VELTADEXEntities
    {
        /// <summary>
        /// Builds the EF connection string from the "VELTADEXContext" setting, then calls ChangeDatabase
        /// with Settings.DataSource before the context is used.
        /// </summary>
        public VELTADEXEntitiesContext() : base(GetConnection("VELTADEXContext")) =>
            this.ChangeDatabase("", Settings.DataSource, "", "", "");

        public void AttachInfoMessageDelegate(Action<string> callback=null)
        {
            if (Database.Connection is SqlConnection sqlConnection)
            {
                if (callback == null)
                    callback = (progress)=> Console.WriteLine(progress);

                // With this flag set, SQL errors of low severity are raised as InfoMessage events
                // instead of exceptions, so procedure progress messages reach the callback.
                sqlConnection.FireInfoMessageEventOnUserErrors = true;
                // Every call adds another handler, so calling this twice on one context delivers
                // each message twice.
                sqlConnection.InfoMessage +=
                    delegate (object sender, SqlInfoMessageEventArgs e)
                    {
                        callback(e.Message);
                    };
            }
        }

        /// <summary>
        /// The metadata part points to the embedded ModelVELTADEX resources. MultipleActiveResultSets
        /// lets a procedure result be read while other queries run on the same connection.
        /// </summary>
        static string GetConnection(string name) =>
            @"metadata=res://*/Models.ModelVELTADEX.csdl|res://*/Models.ModelVELTADEX.ssdl|res://*/Models.ModelVELTADEX.msl;" + 
            $"provider=System.Data.SqlClient;provider connection string='{Settings.GetConnectionString(name)}"
               + $";persist security info=True;MultipleActiveResultSets=True;App=EntityFramework'";
    }
}
