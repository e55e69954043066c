/*
 * Resolves stored file references against a base path and saves the object with those references
 * rewritten relative to the save target. SaveToFile snapshots six file fields, rewrites each
 * non-empty one through EscapeValue, writes, then restores them.
 */
using System;using System.Linq;using System.Text;
using static KqfWvB8lroiEAVZRmj.o1aFHjXkCD9Jx15xeU.Xef4A8C1E6SK5wxFmHh;
namespace Security.Rsa {
internal sealed partial class RsaInterop{
internal sealed partial class CallSites{
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string UnescapeValue(string basePath,string value){
string result=default;
try {
// A value whose first character is '<' is returned untouched.
if(value!=null&&BEJBvecynZy43aQGLia(value)>0&&CharAt(value,0)=='<'){result=value;}
else if(IsRooted(sKPlHJc1SFtX5LuCCNn(value.Replace(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39818),""),je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39824),""))){result=value;}
else{result=(string)ConcatObjects(GetDirectory(basePath),'\\',value);}
}catch{result=value;}
return result;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void SaveToFile(string path,bool binary){
string savedFirstFile=default,savedSecondFile=default,savedThirdFile=default,savedFourthFile=default,savedSixthFile=default,savedFifthFile=default;
byte[] data=default;
System.IO.FileStream stream=default;
savedFirstFile=FirstFile;
savedSecondFile=SecondFile;
savedThirdFile=ThirdFile;
savedFourthFile=FourthFile;
savedSixthFile=SixthFile;
// Trimmed before the snapshot, so the restored FifthFile stays trimmed.
FifthFile=(string)TrimWhitespace(FifthFile);
savedFifthFile=FifthFile;
if(BEJBvecynZy43aQGLia(FirstFile)>0){FirstFile=EscapeValue(path,FirstFile);}
if(BEJBvecynZy43aQGLia(SecondFile)>0){SecondFile=EscapeValue(path,SecondFile);}
if(BEJBvecynZy43aQGLia(ThirdFile)>0){ThirdFile=EscapeValue(path,ThirdFile);}
if(BEJBvecynZy43aQGLia(FourthFile)>0){FourthFile=EscapeValue(path,FourthFile);}
if(BEJBvecynZy43aQGLia(FifthFile)>0){FifthFile=EscapeValue(path,FifthFile);}
if(BEJBvecynZy43aQGLia(SixthFile)>0){SixthFile=EscapeValue(path,SixthFile);}
try{
// FileMode.Create overwrites any existing file at path.
if(binary){data=ToEncryptedBytes();stream=new System.IO.FileStream(path,System.IO.FileMode.Create,System.IO.FileAccess.ReadWrite);WriteBytes(stream,data,0,data.Length);CloseStream(stream);}
else{AppendText(ToDocument(false,false),path);}
}finally{
// Puts back the values from before the rewrite, so the object keeps them once saving is done or fails.
FirstFile=savedFirstFile;
SecondFile=savedSecondFile;
SixthFile=savedSixthFile;
FifthFile=savedFifthFile;
ThirdFile=savedThirdFile;
FourthFile=savedFourthFile;
}
}}}}
