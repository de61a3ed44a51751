// Stand-in for the import web service at set.ini's ServiceUrl. It takes ImportTJData(AuthenticationNo,
// AuthenticationCode, type, xml) as SOAP 1.1 on a loopback port, reads the xml as a DataSet and keeps
// each call as one file in the folder it is given: the type, the authentication number, each table
// with its row count, a blank line, then the xml. It answers with the tables and rows it took.
// Usage: ImportServiceStub <port> <folder>
using System.Data;
using System.Net;
using System.Text;
using System.Xml.Linq;

int port = int.Parse(args[0]);
string folder = args[1];
Directory.CreateDirectory(folder);
XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
XNamespace tempuri = "http://tempuri.org/";
var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{port}/");
listener.Start();
Console.WriteLine($"Import service stand-in on 127.0.0.1:{port}, calls kept in {folder}");
int calls = Directory.GetFiles(folder, "*.txt").Length;
while (true)
{
    HttpListenerContext context = listener.GetContext();
    string answer;
    try
    {
        XElement call = XDocument.Load(context.Request.InputStream).Root.Element(soap + "Body").Element(tempuri + "ImportTJData");
        string Field(string name) => (string)call.Element(tempuri + name) ?? "";
        var ds = new DataSet();
        ds.ReadXml(new StringReader(Field("xml")));
        string tables = string.Join(";", ds.Tables.Cast<DataTable>().Select(t => t.TableName + "=" + t.Rows.Count));
        var kept = new StringBuilder();
        kept.AppendLine("type=" + Field("type")).AppendLine("AuthenticationNo=" + Field("AuthenticationNo"));
        foreach (DataTable t in ds.Tables)
            kept.AppendLine(t.TableName + "=" + t.Rows.Count);
        kept.AppendLine().Append(Field("xml"));
        File.WriteAllText(Path.Combine(folder, $"{++calls:D4}.txt"), kept.ToString());
        Console.WriteLine($"call {calls}: type {Field("type")}, {tables}");
        answer = new XElement(tempuri + "ImportTJDataResponse", new XElement(tempuri + "ImportTJDataResult", tables)).ToString();
    }
    catch (Exception e)
    {
        context.Response.StatusCode = 500;
        answer = new XElement(soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", e.Message)).ToString();
    }
    context.Response.ContentType = "text/xml; charset=utf-8";
    byte[] body = Encoding.UTF8.GetBytes(new XElement(soap + "Envelope", new XElement(soap + "Body", XElement.Parse(answer))).ToString());
    context.Response.OutputStream.Write(body);
    context.Response.Close();
}
