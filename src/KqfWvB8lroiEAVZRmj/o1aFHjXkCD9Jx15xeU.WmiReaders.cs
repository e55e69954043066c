/*
 * Reads machine-identifying strings from WMI queries and classes whose text comes from lHMSPqtidu:
 * a disk serial, a machine name, a media serial and two further instance properties. The readers
 * keep their results in static fields, each paired with a boolean flag, so repeat calls return the
 * stored value instead of querying again. The two serial readers share a two-pass scheme. A first
 * query filters items and collects candidate names. A second query's entries are then matched
 * against those names to find a value.
 */
using System.Management;
using System.Collections;
using System;
namespace KqfWvB8lroiEAVZRmj{
sealed partial class o1aFHjXkCD9Jx15xeU{
[System.Runtime.CompilerServices.MethodImpl
(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static string ReadDiskSerial(){
if (AlwaysFalse())return diskSerial;
// The flag is set before the query runs, so a query that throws or finds nothing is not retried.
// Later calls return whatever diskSerial holds.
if(diskSerialRead)return diskSerial;
diskSerialRead =true;
try{
System.Collections.ArrayList names= new System.Collections.ArrayList();
            ManagementObjectSearcher  searcher= new ManagementObjectSearcher( je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu( 29074));
       // First pass: an item is skipped if it lacks either of two properties, or if TextDiffers
       // finds its second property equal to either of two excluded values.
       foreach (ManagementObject item in searcher.Get()){
          if(item[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29136)] == null)continue;
          if(item[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29022)] == null)continue;
          if(!TextDiffers(item[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29022)].ToString(), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29052)))continue;
          if(!TextDiffers(item[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29022)].ToString(), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29062)))continue;
          // Items whose property equals the text from lHMSPqtidu(29156) are skipped entirely and
          // contribute no name to the second pass.
          if(item[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28978)] != null){
          if(item[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28978)].ToString() == je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29156)){
            if(!AlwaysTrue())return null;
            continue;
          }
          }
          object value = item[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29190)];
          if(value != null){
          if((string)TrimText(value.ToString()) != string.Empty){
              if(!AlwaysTrue())return diskSerial;
              // A value whose first raw character is code 31 is rejected. Otherwise the trimmed
              // text is cached and returned, so "  WD123 " becomes "WD123". Blank or rejected
              // values fall through, so the item's name is kept for the second pass.
              if(Convert.ToChar(value.ToString().Substring(0,1)) != Convert.ToChar(31))
              {
              diskSerial = value.ToString().Trim();
              return diskSerial;
              }
          }
          }
          // Only items that yielded no usable value directly reach this line.
          names.Add(item[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29136)].ToString());
       }
       // Second pass: the entries collection is enumerated once per collected name, in the order
       // the names were added, and the first match with a usable value wins.
       searcher=  new ManagementObjectSearcher(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29218));
       ManagementObjectCollection entries = searcher.Get();
       foreach (string name in names)
       {
          foreach (ManagementObject entry in entries) {
          if(entry[ je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29288)] == null)continue;
          if(!AlwaysTrue())return diskSerial;
          string entryName = entry[ je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29288)].ToString();
          // A null or mismatched name keeps scanning entries. A matching entry whose value is
          // empty or starts with code 31 breaks out, so the next name is tried.
          if(entryName != name)continue;
          if(entry[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29190)] == null)continue;
          object entryValue = entry[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29190)];
          if(entryValue == null)break;
          if(entryValue.ToString() == String.Empty)break;
          if(Convert.ToChar(entryValue.ToString().Substring(0,1)) == Convert.ToChar(31))break;
          // Every occurrence of the text from lHMSPqtidu(2560) is removed from the trimmed value
          // before it is stored and returned.
          diskSerial = ((string)TrimText(entryValue.ToString())).Replace(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2560),"");
          return diskSerial;
         }
       }
}catch
{
// Any WMI failure leaves an empty serial cached for later calls.
diskSerial = "";
}
return "";
}
[System.Runtime.CompilerServices.MethodImpl
(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static string ReadMachineName(){

if(!AlwaysFalse()){
if(machineNameRead)return machineName;}
machineNameRead =true;
try{
machineName = (string)GetMachineName();
}catch{machineName = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu( 29298);}
return machineName;
}
[System.Runtime.CompilerServices.MethodImpl
(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static string ReadMediaSerial(){
if (!AlwaysTrue())return mediaSerial;
if(mediaSerialRead)return mediaSerial;
mediaSerialRead =true;
try{
// Same two-pass lookup as ReadDiskSerial, without the direct per-item value check or the stripping
// step. Every item that passes the filters adds its name.
System.Collections.ArrayList names= new System.Collections.ArrayList();
            ManagementObjectSearcher  searcher = new ManagementObjectSearcher( je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu( 29074));
        foreach (ManagementObject item in searcher.Get())
        {
          if(item[ je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29136)] == null)continue;
          if(item[ je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29022)] == null)continue;
          if(!TextDiffers(item[ je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29022)].ToString(), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29052)))continue;
          if(!TextDiffers(item[ je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29022)].ToString(), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29062)))continue;
          names.Add(item[ je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29136)].ToString());
        }
       ManagementObjectCollection entries =new ManagementObjectSearcher(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29218)).Get();
       foreach (string name in names)
       {
          foreach (ManagementObject entry in entries) {
          if(entry[ je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29288)] == null)continue;
          if(entry[ je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29288)].ToString() != name)continue;
          if(entry[ je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29190)] == null)continue;
          object value = entry[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29190)];
          if(value == null)break;
          if(value.ToString() == String.Empty)break;
          if( Convert.ToChar(value.ToString().Substring(0,1)) == Convert.ToChar(31))break;
          mediaSerial = (string)TrimText(value.ToString());
              return mediaSerial;
          }
       }

}catch
{
mediaSerial = "";
}
return "";
}
[System.Runtime.CompilerServices.MethodImpl
(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static string qJ6vMmjvTs(){
if(!XEYsf2RlQg)
{
if(AlwaysTrue())
{
try{
string id=string.Empty;
ManagementClass managementClass= new ManagementClass(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu( 28790));
ManagementObjectCollection instances = managementClass.GetInstances();
      // The first instance whose property reads as non-empty supplies id. A missing property makes
      // ToString throw, and the inner catch swallows that so the next instance is tried.
      foreach(ManagementObject instance in instances)
      {
      if(id == string.Empty)
      { try{
         id = instance[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28846)].ToString();
          if(TextLength(id) != 0)break;
          id=string.Empty;
         }catch{
      }}
      }
// Assigned only when the enumeration completes. An outer exception leaves NaKssPVmxd as it was,
// though the flag is still set afterward.
NaKssPVmxd = id;
}catch{}
XEYsf2RlQg =true;
}
}
if(NaKssPVmxd ==  string.Empty)
NaKssPVmxd  = "";
return NaKssPVmxd;
}
[System.Runtime.CompilerServices.MethodImpl
(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static string XFGvlYB1u0(){
if(!AlwaysTrue() || !gN9sbnRs90)
{
string id=string.Empty;
try{
if(id == string.Empty)
{
ManagementClass managementClass= new ManagementClass(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu( 29332));
ManagementObjectCollection instances = managementClass.GetInstances();
      foreach(ManagementObject instance in instances)
      {
      if(id == string.Empty)
      { try{
          id = instance[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29190)].ToString();
           if(TextLength(id) != 0)break;
           id = string.Empty;
      }catch{
      }}
      }
}
}catch{}
// Unlike in qJ6vMmjvTs, the result is stored after the catch, so a failed query caches an empty
// string and sets the flag.
U6CsqQhktx = id;
gN9sbnRs90 = true;
}
if(U6CsqQhktx == string.Empty)
U6CsqQhktx = "";
return U6CsqQhktx;
}
}}
