/*
 * Opens a SQL Server connection, enables client statistics, runs one query, prints each collected
 * statistic's name and value, then resets the counters.
 */
using System;
using System.Data.SqlClient;
using System.Collections;

namespace SqlClientStats
{
    class StatisticsDemo
    {
       [STAThread]
       static void Main(string[] args)
       {
          using SqlConnection cn = new SqlConnection("server=.;integrated security=sspi;database=pubs");
          cn.Open();
          // Counters track only work done after this line, so it must come before the query runs.
          cn.StatisticsEnabled = true;
          SqlCommand cmd = new SqlCommand("select * from authors", cn);
          using SqlDataReader rdr = cmd.ExecuteReader();
          // Takes the snapshot while the reader is still open and unread.
          Hashtable hash = new Hashtable(cn.RetrieveStatistics());
          System.Collections.IDictionaryEnumerator myEnumerator;
          myEnumerator = hash.GetEnumerator();
          while (myEnumerator.MoveNext())
             Console.WriteLine("{0} : {1}", myEnumerator.Key, myEnumerator.Value);
          cn.ResetStatistics();
       }
    }
}
