/*
 * Checks that SqlServerDialect.Translate turns SQL Server statements into MariaDB/MySQL syntax by
 * comparing its output with expected text. Rewrites collapses ", " to "," in the output before
 * comparing, so the expected strings need not match the translator's spacing after commas. The
 * view-drop case is compared exactly, with no such normalising.
 */
using Liabrary;
using Xunit;

namespace Tests
{
    public class DialectTests
    {
        /// <summary>
        /// The cases cover several rewrites: three-part names lose their schema, views become
        /// CREATE OR REPLACE, isnull becomes ifnull, and + becomes CONCAT only when a string
        /// operand is involved (a + b stays as is). TOP moves to a trailing limit, inside a
        /// subquery too. Types are mapped, convert styles 103/3 become date_format and other
        /// converts become CAST. The N prefix is dropped, backslashes are doubled, and the word
        /// Range is quoted.
        /// </summary>
        [Theory]
        [InlineData("select a from db.dbo.T", "select a from db.T")]
        [InlineData("CREATE View [dbo].[V] As select 1", "CREATE OR REPLACE VIEW `V` AS select 1")]
        [InlineData("select isnull(a,0) from T", "select ifnull(a,0) from T")]
        [InlineData("select x + '-' + isnull(y,'') from T", "select CONCAT(x,'-',ifnull(y,'')) from T")]
        [InlineData("select a + b from T", "select a + b from T")]
        [InlineData("select ltrim(convert(nvarChar(20), T.No)) + case when c <> '' then '-' + c else '' end N from T",
                    "select CONCAT(ltrim(CAST(T.No AS CHAR)),case when c <> '' then CONCAT('-',c) else '' end) N from T")]
        [InlineData("select (select Top 1 isnull(c, 0) from J where J.a = T.a) x from T", "select (select ifnull(c,0) from J where J.a = T.a limit 1) x from T")]
        [InlineData("select top 5 a from T order by a", "select a from T order by a limit 5")]
        [InlineData("where len(ltrim(a)) > 0", "where char_length(ltrim(a)) > 0")]
        [InlineData("(Id int primary key IDENTITY(1,1) NOT NULL,A Float,B image,C nVarChar(5))", "(Id int primary key AUTO_INCREMENT NOT NULL,A DOUBLE,B LONGBLOB,C nVarChar(5))")]
        [InlineData("select convert(varchar(10), d, 103), convert(nvarchar(8), d, 3), convert(date, d, 106), convert(int, x) from T",
                    "select date_format(d,'%d/%m/%Y'),date_format(d,'%d/%m/%y'),CAST(d AS DATE),CAST(x AS SIGNED) from T")]
        [InlineData("select datediff(d, a, b), DateName(month, a), getdate(), scope_identity()", "select datediff(b,a),monthname(a),now(),last_insert_id()")]
        [InlineData("select N'it''s a\\b' from T", "select 'it''s a\\\\b' from T")]
        [InlineData("select isnull(AM.Range,'') Range from T AM", "select ifnull(AM.`Range`,'') `Range` from T AM")]
        public void Rewrites(string tsql, string maria) => Assert.Equal(maria, SqlServerDialect.Translate(tsql).Replace(", ", ","));

        /// <summary>
        /// A whole guarded drop-view batch, with its USE, SET options and IF EXISTS lookup in
        /// sys.sysobjects, must shrink to a single DROP VIEW IF EXISTS statement.
        /// </summary>
        [Fact]
        public void ViewDropBatchBecomesDropViewIfExists()
        {
            var sql = "USE [cur]\n SET ANSI_NULLS ON SET QUOTED_IDENTIFIER ON; IF EXISTS (SELECT * FROM sys.sysobjects WHERE id = object_id(N'[View_X]') AND OBJECTPROPERTY(id, N'IsView') = 1) BEGIN        DROP View [View_X] END ";
            Assert.Equal("USE `cur`; DROP VIEW IF EXISTS `View_X`;", SqlServerDialect.Translate(sql));
        }
    }
}
