/*
 * Calls the private OK handler of frmMessageDialog by reflection twice, once with IsHistory true
 * and once with false, against a reset server and a newly created MD8Eth database. It then expects
 * exactly one 操作履歴 row for that content. The constructor clears pooled connections so no
 * connection opened before the reset is reused.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Threading;
using Xunit;

namespace PrinoFen.Tests
{
    // 容量警告などの確認ダイアログ（frmMessageDialog）：確認で操作履歴を書く。IsHistory=false では書かない
    [Collection("SqlServer")]
    public class MessageDialogTests
    {
        private readonly SqlServerFixture m_sql;

        public MessageDialogTests(SqlServerFixture sql)
        {
            m_sql = sql;
            m_sql.Reset();
            SqlConnection.ClearAllPools();
            LogDataDbTests.CreateDatabase();
        }

        [Fact]
        public void ConfirmWritesTheHistoryRowOnlyWhenIsHistory()
        {
            foreach (bool isHistory in new[] { true, false })
            {
                var dialog = new frmMessageDialog
                {
                    Class = "システム", ContentMsg = "HDD容量警告確認", DetailMsg = "C:",
                    DBThread = new ThreadDB(), User = new UserData(), IsHistory = isHistory
                };
                typeof(frmMessageDialog).GetMethod("btnOk_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                dialog.Dispose();
            }
            // One row in total shows that the true pass wrote its row and the false pass wrote
            // none.
            Assert.Equal(1L, Convert.ToInt64(m_sql.Scalar("USE MD8Eth; SELECT COUNT(*) FROM 操作履歴 WHERE 操作内容 = 'HDD容量警告確認'")));
        }
    }
}
