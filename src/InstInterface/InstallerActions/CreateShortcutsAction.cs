/*
 * Creates Windows .lnk shortcuts through the Windows Script Host COM library, on the desktop or in
 * a manufacturer and product folder under the Start menu programs folder. Each shortcut file, and
 * any folder this action had to create, is recorded in FileList. Undo walks that list to delete
 * the files first, then the folders.
 */
namespace InstInterface.InstallerActions
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using Csv2Xml;
	using IWshRuntimeLibrary;

	public class CreateShortcutsAction : InstallerAction
	{
		public override string Name { get; } = CsvResourceManager.Instance.Resource("ProductName.CreateShortcutsAction");
		public List<FileSystemInfo> FileList { get; } = new List<FileSystemInfo>();
		public List<ProductShortcut> ShortcutsForCreate { get; set; }

		public override bool Do()
		{
			try
			{
				// A null list means there is nothing to create, and that counts as success.
				if (this.ShortcutsForCreate == null) return true;

				foreach (ProductShortcut shortcut in this.ShortcutsForCreate)
				{
					string shortcutPath;

					if (shortcut.Destination == ShortcutDestinationEnum.Desktop)
					{
						string desktopFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
						IWshShell desktopWsh = new WshShell();

						shortcutPath = string.Concat(desktopFolder, @"\", shortcut.Name, ".lnk");

						IWshShortcut desktopShortcut = (IWshShortcut)desktopWsh.CreateShortcut(shortcutPath);
						desktopShortcut.TargetPath = shortcut.TargetPath;
						desktopShortcut.WindowStyle = 1;
						desktopShortcut.IconLocation = shortcut.IconLocation;
						desktopShortcut.WorkingDirectory = Path.GetDirectoryName(shortcut.TargetPath);
						desktopShortcut.Save();

						FileList.Add(new FileInfo(shortcutPath));
					}

					// A desktop shortcut skips the menu branch here. A destination that matches
					// neither case creates nothing.
					if (shortcut.Destination != ShortcutDestinationEnum.ProgramsMenu)
						continue;

					string pathToProductFolder = string.Concat(
						Environment.GetFolderPath(Environment.SpecialFolder.Programs),
						@"\",
						this.Product.ProductDescription.Manufacturer,
						@"\",
						this.Product.ProductDescription.Name, @"\");

					// Only a folder created here is recorded, so Undo never removes a menu folder
					// that already existed.
					if (!Directory.Exists(pathToProductFolder))
					{
						Directory.CreateDirectory(pathToProductFolder);
						this.FileList.Add(new DirectoryInfo(pathToProductFolder));
					}

					IWshShell wsh = new WshShell();

					shortcutPath = string.Concat(pathToProductFolder, @"\", shortcut.Name, ".lnk");


					IWshShortcut menuShortcut = (IWshShortcut)wsh.CreateShortcut(shortcutPath);
					menuShortcut.TargetPath = shortcut.TargetPath;
					menuShortcut.WorkingDirectory = Path.GetDirectoryName(shortcut.TargetPath);
					menuShortcut.WindowStyle = 1;
					menuShortcut.IconLocation = shortcut.IconLocation;
					menuShortcut.Save();

					FileList.Add(new FileInfo(shortcutPath));
				}
			}
			catch (Exception ex)
			{
				// Any failure stops the loop. Shortcuts made before it stay in FileList, so Undo
				// can still remove them.
				Logger.Write($"Метод: {this.Name} произошла ошибка: {ex.Message}", Logger.MessageStatus.Error);
				return false;
			}
			return true;
		}
		public override void Undo()
		{
			foreach (FileInfo file in FileList.OfType<FileInfo>())
				try
				{
					File.Delete(file.FullName);
				}
				catch (Exception ex)
				{
					Logger.Write($"Метод: {this.Name} произошла ошибка: {ex.Message}", Logger.MessageStatus.Error);
				}

			// Folders are deleted after files because a non-recursive Directory.Delete fails on a
			// folder that still holds shortcuts. Each failure is logged, and the loop goes on.
			foreach (DirectoryInfo directory in FileList.OfType<DirectoryInfo>())
				try
				{
					Directory.Delete(directory.FullName);
				}
				catch (Exception ex)
				{
					Logger.Write($"Метод: {this.Name} произошла ошибка: {ex.Message}", Logger.MessageStatus.Error);
				}
		}
	}
}
