using System;using System.Linq;using System.Text;
using static KqfWvB8lroiEAVZRmj.o1aFHjXkCD9Jx15xeU.Xef4A8C1E6SK5wxFmHh;
namespace Security.Rsa {
internal sealed partial class RsaInterop{
internal sealed partial class CallSites{
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string UnescapeValue(string basePath,string value){
string result=default;
try {
// Values starting with '<' are kept as they are. A null value throws at Replace below, and the
// catch returns it unchanged, as it does on any failure.
if(value!=null&&BEJBvecynZy43aQGLia(value)>0&&CharAt(value,0)=='<'){result=value;}
else if(IsRooted(sKPlHJc1SFtX5LuCCNn(value.Replace(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39818),""),je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39824),""))){result=value;}
else{result=(string)ConcatObjects(GetDirectory(basePath),(object)'\\',value);}
}catch{result=value;}
return result;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void SaveToFile(string path,bool binary){
string savedDateFormat=default,savedFontName=default,savedHeaderText=default,savedFooterText=default,savedDatabaseName=default,savedConnectionString=default;
byte[] data=default;
System.IO.FileStream stream=default;
savedDateFormat=DateFormat;
savedFontName=FontName;
savedHeaderText=HeaderText;
savedFooterText=FooterText;
savedDatabaseName=DatabaseName;
// The trim happens before the copy is taken, so the trimmed value is what gets restored
// afterwards.
ConnectionString=(string)TrimWhitespace(ConnectionString);
savedConnectionString=ConnectionString;
// Only fields with a positive BEJBvecynZy43aQGLia result are rewritten against path; the rest are
// saved unchanged.
if(BEJBvecynZy43aQGLia(DateFormat)>0){DateFormat=EscapeValue(path,DateFormat);}
if(BEJBvecynZy43aQGLia(FontName)>0){FontName=EscapeValue(path,FontName);}
if(BEJBvecynZy43aQGLia(HeaderText)>0){HeaderText=EscapeValue(path,HeaderText);}
if(BEJBvecynZy43aQGLia(FooterText)>0){FooterText=EscapeValue(path,FooterText);}
if(BEJBvecynZy43aQGLia(ConnectionString)>0){ConnectionString=EscapeValue(path,ConnectionString);}
if(BEJBvecynZy43aQGLia(DatabaseName)>0){DatabaseName=EscapeValue(path,DatabaseName);}
// FileMode.Create replaces any existing file at path.
try{
if(binary){data=ToEncryptedBytes();stream=new System.IO.FileStream(path,System.IO.FileMode.Create,System.IO.FileAccess.ReadWrite);WriteBytes(stream,data,0,data.Length);CloseStream(stream);}
else{AppendText(ToDocument(false,false),path);}
}finally{
// Puts back the values from before the rewrite, so the object keeps them once saving is done or fails.
DateFormat=savedDateFormat;
FontName=savedFontName;
DatabaseName=savedDatabaseName;
ConnectionString=savedConnectionString;
HeaderText=savedHeaderText;
FooterText=savedFooterText;
}
}}}}
