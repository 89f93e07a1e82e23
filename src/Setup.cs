/*
 * Installs the miner for the current Windows user. After the user confirms, it unpacks the
 * embedded miner.zip into a versioned folder under local app data and adds a Start menu shortcut
 * to Start Miner.cmd. A --test-extract run with a target folder skips the prompt and the shortcut
 * and only extracts. It returns 0 on success or cancel and 1 on any exception, showing the error
 * only when run without arguments.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Windows.Forms;
class Setup {
 static readonly string root=Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),"DorveroSolo");
 static readonly string app=Path.Combine(root,"app-1.1.1");
 static readonly string shortcut=Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Programs),"Dorvero Solo Miner.lnk");
 [STAThread] static int Main(string[] args) {
  try {
   if(!Environment.Is64BitOperatingSystem) throw new Exception("Windows x64 is required.");
   // Test mode needs exactly two arguments; any other argument list falls back to the prompted
   // install.
   bool test=args.Length==2&&args[0]=="--test-extract";
   if(!(test||MessageBox.Show("Install Dorvero Solo Miner 1.1.1 for your Windows user?\n\nOne CPU worker. Start manually from the Start menu. Mining requires a public reward address, confirmation. Sponsored mode pays your gas.","Dorvero Solo Miner Setup",MessageBoxButtons.OKCancel)==DialogResult.OK)) return 0;
   string dest=test?Path.GetFullPath(args[1]):app;Directory.CreateDirectory(dest);
   // Entries whose name has any directory part are rejected, so every file lands directly in dest;
   // existing files are overwritten.
   using(Stream s=Assembly.GetExecutingAssembly().GetManifestResourceStream("miner.zip"))using(ZipArchive z=new ZipArchive(s,ZipArchiveMode.Read))foreach(ZipArchiveEntry e in z.Entries){if(e.FullName!=Path.GetFileName(e.FullName))throw new InvalidDataException("Invalid package path.");string p=Path.Combine(dest,e.FullName);using(Stream i=e.Open())using(FileStream o=File.Create(p))i.CopyTo(o);}  
   if(test) return 0;
   // The shortcut is created through the WScript.Shell COM object via late binding, with the
   // install folder as working directory.
   dynamic wsh=Activator.CreateInstance(Type.GetTypeFromProgID("WScript.Shell"));dynamic link=wsh.CreateShortcut(shortcut);link.TargetPath=Path.Combine(app,"Start Miner.cmd");link.WorkingDirectory=app;link.Save();
   MessageBox.Show("Installed. Open Dorvero Solo Miner from Start.\n\nTo remove it, run Uninstall.cmd in "+app+". Your wallet is kept separately.","Dorvero Solo Miner");return 0;
  } catch(Exception f){ if(args.Length==0)MessageBox.Show(f.Message,"Dorvero Solo Miner Setup");return 1;}}}
