/*
 * xUnit tests drive the librets binding classes from C# and check what they return. They cover URL
 * resolution in CapabilityUrls, query objects reached directly or through their Ptr holders,
 * GetObject and login/logout objects, metadata elements and result sets. Each test builds only
 * local objects, mostly inside using blocks so they are disposed when the test ends. No test
 * shares state with another. Several tests pin down how misuse is reported: null arguments, empty
 * holders and disposed objects raise managed exceptions.
 */
using System;
using System.Linq;
using librets;
using Xunit;

// Capability URLs, DMQL, lookup and GetObject queries, login/logout responses, metadata elements
// and search result sets through the binding's classes over the native stand-in in stubs/librets,
// then the rules they rest on.
public class BindingTests {
  [Fact]
  public void CapabilityUrlsAreResolvedAgainstTheLoginUrl() {
    // The login URL is the base against which every capability URL set below is resolved.
    using (var urls = new CapabilityUrls("http://rets.example.com:6103/rets/login")) {
      urls.SetSearchUrl("/rets/search");
      urls.SetGetObjectUrl("getobject");
      urls.SetLogoutUrl("http://other.example.com/logout");

      // A path starting with a slash replaces the whole base path but keeps the scheme, host and
      // port 6103.
      Assert.Equal("http://rets.example.com:6103/rets/search", urls.GetSearchUrl());
      // A bare relative name replaces only the last segment, so "login" becomes "getobject" under
      // /rets/.
      Assert.Equal("http://rets.example.com:6103/rets/getobject", urls.GetGetObjectUrl());
      Assert.Equal("http://other.example.com/logout", urls.GetLogoutUrl());
      // A capability that was never set reads as an empty string.
      Assert.Equal("", urls.GetUpdateUrl());
    }
  }

  /// <summary>
  /// The base's query never affects resolution: "?next=/a/b" holds slashes, yet "search" still
  /// lands in /rets/. A scheme-relative URL takes the base's scheme, and an uppercase scheme is
  /// kept as written.
  /// </summary>
  [Theory]
  [InlineData("http://h/rets/login", "HTTPS://x.example.com/a", "HTTPS://x.example.com/a")]
  [InlineData("https://h/rets/login", "//cdn.example.com/o", "https://cdn.example.com/o")]
  [InlineData("http://h:6103/rets/login?v=1", "/search?Format=COMPACT", "http://h:6103/search?Format=COMPACT")]
  [InlineData("http://h/rets/login?next=/a/b", "search", "http://h/rets/search")]
  [InlineData("http://h/rets/v1/login", "../meta/./get", "http://h/rets/meta/get")]
  [InlineData("http://h/login", "../../x", "http://h/x")]
  [InlineData("http://h", "search", "http://h/search")]
  [InlineData("http://h/rets/login", "", "")]
  public void UrlIsResolvedAgainstTheBase(string baseUrl, string url, string resolved) {
    using (var urls = new CapabilityUrls(baseUrl)) {
      urls.SetSearchUrl(url);
      Assert.Equal(resolved, urls.GetSearchUrl());
    }
  }

  [Fact]
  public void DmqlQueryIsFilledAndReadThroughItsPtr() {
    var query = new DmqlQuery();
    // The Ptr wraps the same query, so a value set through one is read back through the other.
    using (var ptr = new DmqlQueryPtr(query)) {
      query.SetResource("Property");
      ptr.SetClass("RES");
      query.AddField("ListingID");
      ptr.AddField("ListPrice");
      ptr.SetLimit(25);
      query.SetOffset(50);
      ptr.SetCountType(SearchRequest.CountType.RECORD_COUNT_AND_RESULTS);

      Assert.Equal("Property", ptr.GetResource());
      Assert.Equal("RES", query.GetClass());
      // Fields are kept in the order added, whichever object added them.
      Assert.Equal(new[] { "ListingID", "ListPrice" }, query.GetFieldsPtr().ToArray());
      Assert.Equal(new[] { "ListingID", "ListPrice" }, ptr.GetFieldsPtr().ToArray());
      Assert.Equal(25, query.GetLimit());
      Assert.Equal(50, ptr.GetOffset());
      Assert.Equal(SearchRequest.CountType.RECORD_COUNT_AND_RESULTS, query.GetCountType());
      // No criterion was set, so the holder reads as null rather than as an empty criterion.
      Assert.Null(ptr.GetCriterionPtr());
    }
  }

  [Fact]
  public void CriterionOutlivesItsCompilerAndAnEmptyHolderClearsIt() {
    var query = new DmqlQuery();
    // The compiler and its metadata are built inline and disposed when the using block ends.
    using (var compiler = new SqlToDmqlCompilerPtr(new SqlToDmqlCompiler(new SqlMetadataPtr(new SqlMetadata())))) {
      compiler.sqlToDmql("SELECT * FROM data:Property:RES WHERE ListPrice >= 300000");
      // The criterion is handed from the compiler's query to this one before the compiler goes
      // away.
      query.SetCriterion(compiler.GetDmqlQuery().GetCriterion());
    }

    // The criterion still works after the compiler is disposed, so the query keeps its own
    // reference. ">= 300000" is written in DMQL as "300000+".
    Assert.Equal("(ListPrice=300000+)", query.GetCriterion().ToDmqlString());
    Assert.Equal("(ListPrice=300000+)", query.GetCriterionPtr().ToDmqlString());
    // Setting an empty DmqlCriterionPtr clears the criterion. Reading it afterwards raises
    // ArgumentNullException.
    query.SetCriterion(new DmqlCriterionPtr());
    Assert.Null(query.GetCriterionPtr());
    Assert.Throws<ArgumentNullException>(() => query.GetCriterion().ToDmqlString());
  }

  [Fact]
  public void LookupQueriesCarryResourceLookupAndClass() {
    using (var lookup = new LookupQueryPtr(new LookupQuery()))
    using (var columns = new LookupColumnsQueryPtr(new LookupColumnsQuery())) {
      lookup.SetResource("Property");
      // The Ptr forwards SetResource itself, while members of the query reached through __deref__
      // act on the same object.
      lookup.__deref__().SetLookup("Status");
      columns.SetResource("Agent");
      columns.__deref__().SetClass("Member");

      Assert.Equal("Property", lookup.__deref__().GetResource());
      Assert.Equal("Status", lookup.GetLookup());
      Assert.Equal("Agent", columns.__deref__().GetResource());
      Assert.Equal("Member", columns.GetClass());
    }
  }

  [Fact]
  public void PtrSharesItsObjectResetReplacesItAndDerefBorrows() {
    var first = new LookupQuery();
    var second = new LookupQuery();
    var ptr = new LookupQueryPtr(first);
    ptr.SetResource("Agent");
    // The Ptr shares the object it was given, so the resource set through it shows on first.
    Assert.Equal("Agent", first.GetResource());

    LookupQuery borrowed = ptr.__deref__();
    first.Dispose();
    borrowed.Dispose();
    // Disposing first and the wrapper from __deref__ leaves the Ptr's object alive and readable.
    Assert.Equal("Agent", ptr.GetResource());

    ptr.reset(second);
    second.SetLookup("Status");
    Assert.Equal("Status", ptr.GetLookup());
    // After reset the Ptr sees only second, whose resource was never set and reads empty.
    Assert.Equal("", ptr.GetResource());

    ptr.reset(null);
    Assert.Null(ptr.__deref__());
    // An empty holder returns null from __deref__, and its forwarded calls raise
    // ArgumentNullException.
    Assert.Throws<ArgumentNullException>(() => ptr.GetResource());
  }

  [Fact]
  public void GetObjectRequestKeepsWhatIsAskedAndAnEmptyResponseYieldsNothing() {
    Assert.Equal(new[] { "Photo", "Plat", "Video", "Audio", "Thumbnail", "Map", "VRImage" },
        new[] { GetObjectRequest.PHOTO_TYPE, GetObjectRequest.PLAT_TYPE, GetObjectRequest.VIDEO_TYPE, GetObjectRequest.AUDIO_TYPE,
                GetObjectRequest.THUMBNAIL_TYPE, GetObjectRequest.MAP_TYPE, GetObjectRequest.VRIMAGE_TYPE });
    using (var request = new GetObjectRequest("Property", GetObjectRequest.PHOTO_TYPE)) {
      request.AddObject("LN000123", 1);
      request.AddAllObjects("LN000456");
      request.SetIgnoreMalformedHeaders(true);
      // Location is off until set.
      Assert.False(request.GetLocation());
      request.SetLocation(true);
      Assert.True(request.GetLocation());
    }
    using (var response = new GetObjectResponse()) {
      // A new response yields no objects by enumeration, and NextObject returns null.
      Assert.Empty(response.Cast<ObjectDescriptor>());
      Assert.Null(response.NextObject());
    }
  }

  [Fact]
  public void LoginAndLogoutResponsesReadEmpty() {
    using (var login = new LoginResponse()) {
      Assert.Equal("", login.GetMemberName());
      // Timeout is read as a string, so an empty response gives "" rather than 0.
      Assert.Equal("", login.GetTimeout());
      Assert.Equal("", login.GetSearchUrl());
    }
    var logout = new LogoutResponse();
    using (var held = new LogoutResponseAPtr(logout))
    using (var copy = new LogoutResponseAPtr(held)) {
      Assert.Equal("", copy.GetBillingInfo());
      Assert.Equal("", copy.GetLogoutMessage());
      Assert.Equal(0, copy.GetConnectTime());
      Assert.Equal(0, logout.GetConnectTime());
    }
  }

  // Nothing in the binding fills metadata elements: a new one is of its own kind and reads empty,
  // and a getter given a default hands it back.
  [Theory]
  [InlineData(typeof(MetadataSystem), MetadataElement.MetadataType.SYSTEM)]
  [InlineData(typeof(MetadataResource), MetadataElement.MetadataType.RESOURCE)]
  [InlineData(typeof(MetadataClass), MetadataElement.MetadataType.CLASS)]
  [InlineData(typeof(MetadataTable), MetadataElement.MetadataType.TABLE)]
  [InlineData(typeof(MetadataObject), MetadataElement.MetadataType.OBJECT)]
  [InlineData(typeof(MetadataSearchHelp), MetadataElement.MetadataType.SEARCH_HELP)]
  [InlineData(typeof(MetadataLookup), MetadataElement.MetadataType.LOOKUP)]
  [InlineData(typeof(MetadataLookupType), MetadataElement.MetadataType.LOOKUP_TYPE)]
  public void NewElementHasItsKindAndReadsEmptyOrTheDefault(Type type, MetadataElement.MetadataType kind) {
    // Each type is created by its parameterless constructor and used only through the
    // MetadataElement base.
    using (var element = (MetadataElement)Activator.CreateInstance(type)) {
      Assert.Equal(kind, element.GetMetadataType());
      Assert.Equal("", element.GetId());
      Assert.Equal("", element.GetLevel());
      Assert.Equal("", element.GetPath());
      Assert.Empty(element.GetAttributeNames());
      Assert.Equal("", element.GetStringAttribute("Description"));
      Assert.Equal(0, element.GetIntAttribute("Version"));
      Assert.False(element.GetBoolAttribute("Deleted"));
      // The overloads that take a default return it when the attribute is absent.
      Assert.Equal("x", element.GetStringAttribute("Description", "x"));
      Assert.Equal(7, element.GetIntAttribute("Version", 7));
      Assert.True(element.GetBoolAttribute("Deleted", true));
    }
  }

  [Fact]
  public void EmptyResultSetHasNoRowsAndKeepsItsEncoding() {
    using (var results = new SearchResultSetAPtr(new SearchResultSet())) {
      Assert.False(results.HasNext());
      Assert.Equal(0, results.GetCount());
      Assert.Empty(results.GetColumns());
      Assert.False(results.HasMaxRows());
      Assert.Equal(0, results.GetReplyCode());
      Assert.Equal("", results.GetReplyText());
      results.SetEncoding(EncodingType.UTF8_ENCODING);
      // A second holder built from results reads the encoding set through the first, so both share
      // one result set.
      Assert.Equal(EncodingType.UTF8_ENCODING, new SearchResultSetAPtr(results).GetEncoding());
      // With no columns, index 0 is out of range and an unknown column name is rejected with
      // ArgumentException.
      Assert.Throws<ArgumentOutOfRangeException>(() => results.GetString(0));
      Assert.Throws<ArgumentException>(() => results.GetString("ListPrice"));
    }
  }

  [Fact]
  public void NullArgumentsAndEmptyHoldersRaiseInsteadOfCrashing() {
    var query = new DmqlQuery();
    Assert.Throws<ArgumentNullException>(() => new CapabilityUrls(null));
    Assert.Throws<ArgumentNullException>(() => query.SetResource(null));
    Assert.Throws<ArgumentNullException>(() => query.SetCriterion(null));
    Assert.Throws<ArgumentNullException>(() => query.Print(null));
    Assert.Throws<ArgumentNullException>(() => new GetObjectRequest("Property", null));
    Assert.Throws<ArgumentNullException>(() => new MetadataSystem().GetStringAttribute(null, ""));
    Assert.Throws<ArgumentNullException>(() => new LogoutResponseAPtr((LogoutResponseAPtr)null));
    // A SearchResultSetAPtr built with no arguments holds nothing, so its calls raise
    // ArgumentNullException.
    Assert.Throws<ArgumentNullException>(() => new SearchResultSetAPtr().HasNext());
    // Indexing an empty field list raises instead of returning null.
    Assert.Throws<ArgumentOutOfRangeException>(() => query.GetFieldsPtr()[0]);
    query.Dispose();
    // After Dispose the query raises on use, while a fresh query reads its resource as "".
    Assert.Throws<ArgumentNullException>(() => query.GetResource());
    Assert.Equal("", new DmqlQuery().GetResource());
  }
}
