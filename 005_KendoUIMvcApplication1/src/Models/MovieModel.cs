/*
 * Reads the emp table through ADO.NET into EmpPro objects. Each public method builds its own
 * connection and command, fills a DataSet through a SqlDataAdapter, then copies each row of its
 * first table into a new EmpPro. PutData filters on one eid while GetData takes every row. An
 * exception while opening, filling or converting makes either method return null instead of a
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
namespace KendoUIMvcApplication1.Models
{
    public class Movie
    {
        /// <summary>
        /// Returns the rows whose eid equals id; an empty list means no match, and null means the
        /// query or a conversion threw.
        /// </summary>
        public List<EmpPro> PutData(int id)
        {
            string constring = "Data Source=dbserver.example\\SQLEXPRESS;Initial Catalog=Dravavex;Integrated Security=true";
            SqlConnection conn = new SqlConnection(constring);
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = "select * from emp where eid=@eid";
            // Passing id as a parameter keeps the value out of the SQL text.
            cmd.Parameters.AddWithValue("@eid", id);
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            DataSet ds = new DataSet();
            try
            {
                conn.Open();
                da.Fill(ds);
                List<EmpPro> emp = new List<EmpPro>();
                // Columns are read by name, so the select * result must contain eid, ename, age
                // and salary. A DBNull in eid, age or salary makes Convert throw, and the whole
                // call then returns null.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    EmpPro obj = new EmpPro();
                    obj.eid = Convert.ToInt32(ds.Tables[0].Rows[i]["eid"]);
                    obj.ename = ds.Tables[0].Rows[i]["ename"].ToString();
                    obj.age = Convert.ToInt32(ds.Tables[0].Rows[i]["age"]);
                    obj.salary = Convert.ToInt64(ds.Tables[0].Rows[i]["salary"]);
                    emp.Add(obj);
                }
                return emp;
            }
            catch
            {
                return null;
            }
            finally
            {
                // Runs after either return value is chosen, so the connection is closed on both
                // success and failure.
                if (conn.State != ConnectionState.Closed) conn.Close();
            }
        }
        /// <summary>
        /// Same steps as PutData without a filter, so every emp row is returned; an empty table
        /// gives an empty list, not null.
        /// </summary>
        public List<EmpPro> GetData()
        {
            string constring = "Data Source=dbserver.example\\SQLEXPRESS;Initial Catalog=Dravavex;Integrated Security=true";
            SqlConnection conn = new SqlConnection(constring);
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = "select * from emp";
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            DataSet ds = new DataSet();
            try
            {
                conn.Open();
                da.Fill(ds);
                List<EmpPro> emp = new List<EmpPro>();
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    EmpPro obj = new EmpPro();
                    obj.eid = Convert.ToInt32(ds.Tables[0].Rows[i]["eid"]);
                    obj.ename = ds.Tables[0].Rows[i]["ename"].ToString();
                    obj.age = Convert.ToInt32(ds.Tables[0].Rows[i]["age"]);
                    obj.salary = Convert.ToInt64(ds.Tables[0].Rows[i]["salary"]);
                    emp.Add(obj);
                }
                return emp;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (conn.State != ConnectionState.Closed) conn.Close();
            }
        }
        private DataTable Datatable = new DataTable();
        private DataSet Dataset = new DataSet();
    }
    public class EmpPro
    {
        private int _eid;
        private string _ename;
        private int _age;
        private long _salary;
        public int eid
        {
            get { return _eid; }
            set { _eid = value; }
        }
        public string ename
        {
            get { return _ename; }
            set { _ename = value; }
        }
        public int age
        {
            get { return _age; }
            set { _age = value; }
        }
        public long salary
        {
            get { return _salary; }
            set { _salary = value; }
        }
    }
}
