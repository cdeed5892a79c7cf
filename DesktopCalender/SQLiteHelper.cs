/*
 * Wraps one SQLite database file in a single connection and one reusable command object, both
 * created in the constructor. Every query method opens the connection if needed, replaces the
 * shared command's text, and then executes it. The connection stays open between calls until Close
 * is called. Static helpers create a new database file and build an unopened connection from a
 * path and a password.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Data.Common;
using System.IO;

namespace DesktopCalendar
{
    public class SQLiteHelper
    {
        //SQLite数据库文件名称
        private string dataBase;
        public string DataBase
        {
            get { return dataBase; }
            set { dataBase = value; }
        }
        //数据库密码
        private string passWord;
        public string PassWord
        {
            get { return passWord; }
            set { passWord = value; }
        }
        //数据库命令对象 在创建连接的时候，一同创建
        private SQLiteCommand command;
        public SQLiteCommand Command
        {
            get { return command; }
            set { command = value; }
        }
        //数据库连接
        private SQLiteConnection conn;
        public SQLiteConnection Connection
        {
            get { return conn; }
        }
        //创建一个数据库文件
        public static bool CreateDataBase(string fileName)
        {
            //检查是否已存在
            if (System.IO.File.Exists(fileName))
            {
                // An existing file is left untouched and false is returned, so an existing
                // database is never overwritten.
                return false;
            }
            //创建数据库文件
            SQLiteConnection.CreateFile(fileName);
            return true;
        }
        //创建一个数据库的连接
        public static SQLiteConnection GetConnection(string dataBase, string dataPwd)
        {
            //判断数据库文件是否存在
            if (File.Exists(dataBase) == false) return null;
            //创建连接字符串
            SQLiteConnectionStringBuilder strBuilder = new SQLiteConnectionStringBuilder();
            // The builder formats the path and password into a valid connection string, so callers
            // do not have to quote values themselves.
            strBuilder.DataSource = dataBase;
            strBuilder.Password = dataPwd;
            // The connection is only constructed here. It is opened later by Open on first use.
            // When the file does not exist, null is returned instead.
            SQLiteConnection conn = new SQLiteConnection(strBuilder.ToString());
            return conn;
        }

        #region 构造函数
        //创建一个SQLiteHelper操作数据库的实例
        public SQLiteHelper(string dataBase)
        {
            // The single-argument constructor passes a null password.
            conn = GetConnection(dataBase, null);
            // This one command stays bound to conn. Every execute method reuses it and only swaps
            // its CommandText, so calls on one instance share this state.
            command = new SQLiteCommand(conn);
        }
        //创建一个SQLiteHelper操作数据库的实例
        public SQLiteHelper(string dataBase, string dataPwd)
        {
            conn = GetConnection(dataBase, dataPwd);
            command = new SQLiteCommand(conn);
        }
        #endregion

        #region 修改密码
        //ChangePassword 给数据库加密，更改口令
        public void ChangePassWord(string newPwd)
        {
            try
            {
                // ChangePassword acts on an open connection, so Open runs first.
                this.Open();
                conn.ChangePassword(newPwd);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region SQLiteHelper操作实现函数

        #region 基本
        //打开数据库
        public  void Open()
        {
            // Open is skipped when the connection is already open, which lets each query method
            // call it every time. Any other state, such as Closed or Broken, leads to an Open
            // attempt.
            if (conn.State != ConnectionState.Open)
            {
                try
                {
                    conn.Open();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
        //执行 update, insert, delete 语句
        public int ExecuteNonQuery(string cmdText)
        {
            try
            {
                this.Open();
                command.CommandText = cmdText;
                // The return value is the row count reported by SQLite for the statement.
                return command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //执行查询，返回第一行第一列的值
        public object ExecuteScalar(string cmdText)
        {
            try
            {
                this.Open();
                command.CommandText = cmdText;
                // The result is null when the query returns no rows.
                return command.ExecuteScalar();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //返回一个数据读取器
        public IDataReader ExecuteReader(string cmdText)
        {
            try
            {
                this.Open();
                command.CommandText = cmdText;
                // The returned reader depends on the shared connection, which stays open after
                // this method returns.
                return command.ExecuteReader(); 
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 常用数据库操作
        //读取 select 语句
        public DataTable GetDataTable(string cmdText)
        {
            try
            {
                this.Open();
                DataTable dt = new DataTable();
                command.CommandText = cmdText;
                // The adapter uses the shared command as its select command. Because the
                // connection is already open, Fill leaves it open afterwards.
                SQLiteDataAdapter sda = new SQLiteDataAdapter(command);
                sda.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //有多个表可选
        public DataSet GetDataSet(string cmdText)
        {
            try
            {
                this.Open();
                DataSet ds = new DataSet();
                command.CommandText = cmdText;
                SQLiteDataAdapter sda = new SQLiteDataAdapter(command);
                // Each result set produced by the text becomes its own table in the DataSet, named
                // Table, Table1 and so on.
                sda.Fill(ds);
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region //关闭连接
        public void Close()
        {
            // Close is skipped when the connection is already closed. A later query method reopens
            // it through Open.
            if (conn.State != ConnectionState.Closed)
            {
                conn.Close();
            }
        }
        #endregion
        #endregion
    }
}
