/*
 * Reads shipping data for an order from the LogistikDB SQL Server database. The ship date comes
 * from the Orders table, and package rows come from the Kollis table, mapped into GoodsItemModel.
 * Dispose holds no resources, so using or omitting a using block makes no difference.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

using Fraktexport.Models;

namespace Fraktexport.Helpers
{
    public class LogistikDBHelper : IDisposable
    {
        protected virtual void Dispose(bool disposing)
        {

        }

        public void Dispose()
        {
            Dispose(true);
        }

        public static string GetLogistikDBConnectionString()
        {
            // Re-reads the connectionStrings section on every call, so edits to the config file
            // take effect without a restart.
            ConfigurationManager.RefreshSection("connectionStrings");
            return ConfigurationManager.ConnectionStrings["LogistikDB"].ToString();         
        }


        /// <summary>
        /// Returns null when no row matches, when ExtraDate1 is DBNull (the cast throws) or when
        /// any connection or query error occurs.
        /// </summary>
        public DateTime? GetShipDateForOrder(string ordno)
        {
            try
            {
                using (var cnn = new SqlConnection(GetLogistikDBConnectionString()))
                using (DataTable results = new DataTable())
                {
                    cnn.Open();

                    SqlDataAdapter da = new SqlDataAdapter(new SqlCommand("select ExtraDate1 from dbo.Orders where OrderNo = @paramOrdno", cnn)
                    {
                        Parameters =
                        {
                            new SqlParameter("@paramOrdno", ordno)
                        }

                    });

                    da.Fill(results);

                    if (results.Rows.Count == 0)
                        return null;

                    return (DateTime?)results.Rows[0][0];
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// This is an iterator, so the connection opens only when enumeration starts and stays open
        /// until enumeration ends or the enumerator is disposed. Errors here surface to the caller
        /// during enumeration; nothing catches them.
        /// </summary>
        public IEnumerable<GoodsItemModel> GetGoodsItemsForOrder(string ordno)
        {
            var connectionString = GetLogistikDBConnectionString();

            using (var conn = new SqlConnection(connectionString))
            using (DataTable results = new DataTable())
            {
                conn.Open();

                SqlDataAdapter da = new SqlDataAdapter(new SqlCommand("select * from Kollis where OrderNo = @paramOrdno", conn)
                {
                    Parameters =
                    {
                        new SqlParameter("@paramOrdno", ordno)
                    }
                });
                da.Fill(results);

                foreach (var row in results.Select())
                {
                    var g = new GoodsItemModel();
                    // NumKolli is cast without a DBNull check, unlike the optional columns below,
                    // which leave their model defaults when null.
                    g.NumberOfPackages = (int)row["NumKolli"];
                    if (row["GrossWeight"] != DBNull.Value)
                    {
                        g.GrossWeight = (decimal)row["GrossWeight"];
                    }
                    if (row["GrossVolume"] != DBNull.Value)
                    {
                        g.Volume = (decimal)row["GrossVolume"];
                    }
                    if (row["Width"] != DBNull.Value)
                    {
                        g.Width = (decimal)row["Width"];
                    }
                    if (row["Height"] != DBNull.Value)
                    {
                        g.Height = (decimal)row["Height"];
                    }
                    if (row["Length"] != DBNull.Value)
                    {
                        g.Length = (decimal)row["Length"];
                    }

                    if (row["Area"] != DBNull.Value)
                    {
                        // The Area column maps to LoadingMeters.
                        g.LoadingMeters = (decimal)row["Area"];
                    }

                    // A null package code becomes an empty string; any other code is upper-cased,
                    // so "eur" becomes "EUR".
                    g.TypeOfPackageCode = (row["PackageCode"] as string ?? string.Empty).ToUpper();
                    yield return g;
                }
            }
        }
    }
}
