// The librets example: resolves capability URLs, compiles two SQL statements to DMQL (the first
// through a SqlMetadata subclass that marks Status as a lookup column, the second through the
// base, which marks none) and builds a GetObject request. Run: dotnet run --project librets/example
using System;
using librets;

var urls = new CapabilityUrls("http://rets.example.com:6103/rets/login");
urls.SetSearchUrl("/rets/search");
urls.SetGetObjectUrl("getObject");
Console.WriteLine($"search URL:    {urls.GetSearchUrl()}");
Console.WriteLine($"GetObject URL: {urls.GetGetObjectUrl()}");

var statusIsLookup = new StatusIsLookup();
Compile(statusIsLookup, "SELECT ListingID, ListPrice FROM data:Property:RES WHERE Status IN ('A', 'P') AND ListPrice BETWEEN 200000 AND 400000 LIMIT 10");
Compile(new SqlMetadata(), "SELECT COUNT(*) FROM data:Property:RES WHERE City LIKE 'Boul%' OR NOT Status = 'S'");

var request = new GetObjectRequest("Property", GetObjectRequest.PHOTO_TYPE);
request.AddObject("LN000123", 1);
request.AddAllObjects("LN000456");
request.SetLocation(true);
Console.WriteLine($"GetObject request: Property {GetObjectRequest.PHOTO_TYPE} of LN000123:1 and LN000456:*, location {request.GetLocation()}");

static void Compile(SqlMetadata metadata, string sql) {
  var compiler = new SqlToDmqlCompilerPtr(new SqlToDmqlCompiler(new SqlMetadataPtr(metadata)));
  compiler.sqlToDmql(sql);
  DmqlQueryPtr query = compiler.GetDmqlQuery();
  Console.WriteLine(sql);
  Console.WriteLine($"  resource {query.GetResource()}, class {query.GetClass()}, fields [{string.Join(", ", query.GetFieldsPtr())}], count {query.GetCountType()}");
  Console.WriteLine($"  DMQL {query.GetCriterion().ToDmqlString()}");
  GC.KeepAlive(metadata);
}

class StatusIsLookup : SqlMetadata {
  public override bool IsLookupColumn(string tableName, string columnName) {
    return tableName == "Property:RES" && columnName == "Status";
  }
}
