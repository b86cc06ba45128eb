/*
 * Reads and updates stored page content and records user operations in a PostgreSQL database
 * through Npgsql. Both data classes pass SQL plus ordered values to Db.Scalar. Db.Scalar opens a
 * fresh connection from the "QuasaLia" connection string on each call. It binds the values by
 * position as @p0, @p1, and so on.
 */
using System.Configuration;
using Npgsql;
using Model = QuasaLia.WAModel.Management;

namespace QuasaLia.WADAL.Management
{
    public class PageMaintenance
    {
        public Model.PageMaintenance GetModel(string locationName)
        {
            object content = Db.Scalar("select content from pagemaintenance where locationname=@p0", locationName);
            // When no row matches, ExecuteScalar gives null, so the caller gets a null model. Only
            // the name and content are filled in.
            return content == null ? null : new Model.PageMaintenance { LocationName = locationName, Content = (string)content };
        }

        public void Update(Model.PageMaintenance model)
        {
            // The argument order must match @p0 to @p3, with the location key last for the where
            // clause.
            Db.Scalar("update pagemaintenance set content=@p0, lastupdatedby=@p1, lastupdatedtime=@p2 where locationname=@p3",
                model.Content, model.LastUpdatedBy, model.LastUpdatedTime, model.LocationName);
        }
    }

    public class OperationalTransaction
    {
        public void Add(Model.OperationalTransaction model)
        {
            Db.Scalar("insert into operationaltransaction (createdby, createtime, loginname, operationdescription, operationresult, operationtype) values (@p0, @p1, @p2, @p3, @p4, @p5)",
                model.CreatedBy, model.CreateTime, model.LoginName, model.OperationDescription, model.OperationResult, model.OperationType);
        }
    }

    static class Db
    {
        public static object Scalar(string sql, params object[] values)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["QuasaLia"].ConnectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                // Each value's index becomes its parameter name, so values[2] binds to @p2.
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("p" + i, values[i]);
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }
    }
}
