/*
 * Drives SqlToDmqlCompiler over SQL text and checks the query objects it produces. Source prefixes
 * tested: data:, lookup:, lookup_columns:, object:. LookupMetadata answers the compiler's
 * IsLookupColumn questions and logs each one; only Status of Property:RES is a lookup, which is
 * what gives it the "|" form in DMQL. xUnit builds a new test class instance per test, so each
 * test starts with an empty Asked log. Syntax errors surface as ApplicationException whose message
 * names the fault.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using librets;
using Xunit;

public class SqlToDmqlTests {
  /// <summary>
  /// Marks Status of Property:RES as a lookup column, recording what the compiler asks.
  /// </summary>
  class LookupMetadata : SqlMetadata {
    /// <summary>
    /// Holds the questions in call order as "table/column". The table name arrives as resource and
    /// class joined, e.g. "Property:RES".
    /// </summary>
    public readonly List<string> Asked = new List<string>();

    public override bool IsLookupColumn(string tableName, string columnName) {
      Asked.Add(tableName + "/" + columnName);
      return tableName == "Property:RES" && columnName == "Status";
    }
  }

  readonly LookupMetadata metadata = new LookupMetadata();
  readonly SqlToDmqlCompilerPtr compiler;

  public SqlToDmqlTests() {
    // The compiler reaches the metadata through SqlMetadataPtr, so these overrides are what it
    // consults.
    compiler = new SqlToDmqlCompilerPtr(new SqlToDmqlCompiler(new SqlMetadataPtr(metadata)));
  }

  string Where(string condition) {
    // Wraps a bare condition in a fixed SELECT on data:Property:RES, insists it compiles to a DMQL
    // query, and returns only the criterion's DMQL text.
    Assert.Equal(SqlToDmqlCompiler.QueryType.DMQL_QUERY, compiler.sqlToDmql("SELECT * FROM data:Property:RES WHERE " + condition));
    return compiler.GetDmqlQuery().GetCriterion().ToDmqlString();
  }

  [Fact]
  public void CompilesSelectIntoDmqlQuery() {
    // LIMIT and OFFSET land in GetLimit and GetOffset. AND becomes ",", and >= becomes a trailing
    // "+": 300000 turns into "300000+".
    var type = compiler.sqlToDmql("SELECT ListingID, ListPrice FROM data:Property:RES WHERE Status = 'A' AND ListPrice >= 300000 LIMIT 5 OFFSET 10");

    Assert.Equal(SqlToDmqlCompiler.QueryType.DMQL_QUERY, type);
    DmqlQueryPtr query = compiler.GetDmqlQuery();
    Assert.Equal("Property", query.GetResource());
    Assert.Equal("RES", query.GetClass());
    Assert.Equal(new[] { "ListingID", "ListPrice" }, query.GetFieldsPtr().ToArray());
    Assert.Equal(5, query.GetLimit());
    Assert.Equal(10, query.GetOffset());
    Assert.Equal(SearchRequest.CountType.NO_RECORD_COUNT, query.GetCountType());
    Assert.Equal("(Status=|A),(ListPrice=300000+)", query.GetCriterion().ToDmqlString());
    Assert.Contains("Property:RES/Status", metadata.Asked);
  }

  /// <summary>
  /// Examples of the mapping: &lt;= adds a trailing "-", BETWEEN 100 AND 200 gives "100-200", and
  /// &lt;&gt; or NOT IN wrap in "~". LIKE turns _ into ? and % into *. A value with a space is
  /// double-quoted. A lookup column gets "|" before its values.
  /// </summary>
  [Theory]
  [InlineData("ListPrice = 300000", "(ListPrice=300000)")]
  [InlineData("ListPrice >= 300000", "(ListPrice=300000+)")]
  [InlineData("ListPrice <= 300000", "(ListPrice=300000-)")]
  [InlineData("ListPrice BETWEEN 100 AND 200", "(ListPrice=100-200)")]
  [InlineData("ListPrice <> 5", "~(ListPrice=5)")]
  [InlineData("City IN ('Aurora', 'Boulder')", "(City=Aurora,Boulder)")]
  [InlineData("City LIKE 'Bo_l%'", "(City=Bo?l*)")]
  [InlineData("City = 'San Jose'", "(City=\"San Jose\")")]
  [InlineData("Status = 'A'", "(Status=|A)")]
  [InlineData("Status IN ('A', 'P')", "(Status=|A,P)")]
  [InlineData("Status NOT IN ('S')", "~(Status=|S)")]
  public void ComparisonsHaveTheirDmqlForm(string condition, string dmql) {
    Assert.Equal(dmql, Where(condition));
  }

  /// <summary>
  /// AND groups before OR, parentheses regroup, and NOT negates only the term after it. Redundant
  /// parentheses disappear: "((a = 1))" is just "(a=1)".
  /// </summary>
  [Theory]
  [InlineData("a = 1 AND b = 2 AND c = 3", "(a=1),(b=2),(c=3)")]
  [InlineData("a = 1 OR b = 2 AND c = 3", "(a=1)|((b=2),(c=3))")]
  [InlineData("(a = 1 OR b = 2) AND c = 3", "((a=1)|(b=2)),(c=3)")]
  [InlineData("NOT (a = 1 AND b = 2) OR NOT c = 3", "~((a=1),(b=2))|~(c=3)")]
  [InlineData("((a = 1))", "(a=1)")]
  public void AndBindsTighterThanOrAndNotWrapsItsTerm(string condition, string dmql) {
    Assert.Equal(dmql, Where(condition));
  }

  [Fact]
  public void CountAsksForTheCountOnly() {
    // Lower-case keywords are accepted. count(*) yields a count-only query with no fields and no
    // criterion.
    compiler.sqlToDmql("select count(*) from data:Property:RES");

    DmqlQueryPtr query = compiler.GetDmqlQuery();
    Assert.Equal(SearchRequest.CountType.RECORD_COUNT_ONLY, query.GetCountType());
    Assert.Empty(query.GetFieldsPtr());
    Assert.Null(query.GetCriterionPtr());
  }

  /// <summary>
  /// The prefix before the first colon picks the query kind. A getter for a kind that was not
  /// compiled returns a pointer wrapping null, as GetLookupQuery does after the object query.
  /// </summary>
  [Fact]
  public void OtherSourcesGiveTheirQueryKinds() {
    Assert.Equal(SqlToDmqlCompiler.QueryType.LOOKUP_QUERY, compiler.sqlToDmql("SELECT * FROM lookup:Property:Area"));
    LookupQueryPtr lookup = compiler.GetLookupQuery();
    Assert.Equal(("Property", "Area"), (lookup.GetResource(), lookup.GetLookup()));

    Assert.Equal(SqlToDmqlCompiler.QueryType.LOOKUP_COLUMNS_QUERY, compiler.sqlToDmql("SELECT * FROM lookup_columns:Property:RES"));
    LookupColumnsQueryPtr columns = compiler.GetLookupColumnsQuery();
    Assert.Equal(("Property", "RES"), (columns.GetResource(), columns.GetClass()));

    Assert.Equal(SqlToDmqlCompiler.QueryType.GET_OBJECT_QUERY, compiler.sqlToDmql("SELECT * FROM object:Photo:Property WHERE object_key = 'L1'"));
    Assert.NotNull(compiler.GetGetObjectQuery().__deref__());
    Assert.Null(compiler.GetLookupQuery().__deref__());
  }

  /// <summary>
  /// Each case shows a fragment the error message must contain. A data source without a class gives
  /// "expected :", and an object query without an object_key condition is refused.
  /// </summary>
  [Theory]
  [InlineData("DELETE FROM data:Property:RES", "expected SELECT")]
  [InlineData("SELECT * FROM data:Property WHERE a = 1", "expected :")]
  [InlineData("SELECT * FROM listings:Property:RES", "unknown source 'listings'")]
  [InlineData("SELECT * FROM data:Property:RES WHERE (a = 1", "expected )")]
  [InlineData("SELECT * FROM data:Property:RES WHERE a > 1", "operator '>'")]
  [InlineData("SELECT * FROM data:Property:RES WHERE a = 'x", "unterminated string")]
  [InlineData("SELECT * FROM data:Property:RES LIMIT ten", "expected a whole number")]
  [InlineData("SELECT * FROM object:Photo:Property", "object_key")]
  public void UnreadableSqlRaisesNamingTheFault(string sql, string fault) {
    var e = Assert.Throws<ApplicationException>(() => compiler.sqlToDmql(sql));

    Assert.Contains(fault, e.Message);
  }
}
