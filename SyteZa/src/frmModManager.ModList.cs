using AltoHttp;
using BusinessLogic;
using ContentSync;
using Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using SyteZa.Properties;

namespace SyteZa
{
	/// <summary>
	/// The mod manager's list: the profile's active mods (profile.sii "active_mods"), the
	/// catalogue's details, saving the list back and downloading the missing mods.
	/// </summary>
	public partial class frmModManager
	{
		private SelectedGame game;
		private GameProfilesData modMgrProfile;
		private List<ModManagerCatalog.Mod> modList;
		private NovaLabel lblDownloaded;

		/// <summary>The mod server's mods, once loaded.</summary>
		private List<Mod> catalogMods = new List<Mod>();
		private Task catalogLoading = Task.CompletedTask;

		private string ProfileFilePath => Path.Combine(modMgrProfile.ProfileSelectedPath, Game.ModManagement.SiiText.ProfileFile);

		private string ModFolder => Path.Combine(game.GameHomeDirPath, ConstantsApi.GameModFolder);

		/// <summary>
		/// Lists the profile's active mods in the grid, then adds the catalogue's details.
		/// </summary>
		private void ConfigGridColumns()
		{
			modList = new List<ModManagerCatalog.Mod>();
			foreach (Game.ModManagement.ModEntry entry in Game.ModManagement.ProfileService.ReadActiveMods(modMgrProfile.ProfileSelectedPath))
			{
				modList.Add(new ModManagerCatalog.Mod { IdMod = (short)(modList.Count + 1), ModActive = true, ModCode = entry.Name, ModName = entry.DisplayName, ProfileEntry = entry.Name + "|" + entry.DisplayName });
			}

			modManagerGrid.AutoGenerateColumns = false;
			formBindingSource = new BindingSource { DataSource = modList };
			modManagerGrid.DataSource = formBindingSource;
			btnSaveActive.Enabled = false;
			lblDownloaded.Text = string.Empty;
			lblStatus.Text = string.Empty;
			catalogLoading = LoadCatalogAsync();
		}

		private async Task LoadCatalogAsync()
		{
			try
			{
				ModServiceClient client = new ModServiceClient();
				DateTime serverTime = await client.GetServerTimeAsync();
				catalogMods = await client.GetModListAsync(false, serverTime, serverTime) ?? new List<Mod>();
			}
			catch (Exception ex)
			{
				Logger.UnhandledExceptionHandler("Error loading the mod catalogue: " + ex.Message);
				return;
			}

			foreach (ModManagerCatalog.Mod row in modList)
			{
				Mod mod = FindCatalogMod(row);
				if (mod != null)
				{
					row.IdMod = mod.IdMod;
					row.ModCode = mod.ModCode;
					row.ModName = mod.ModName;
				}
			}

			if (!IsDisposed)
			{
				formBindingSource.ResetBindings(false);
			}
		}

		/// <summary>The profile's package name, e.g. "code-1.0", is the installed file's name.</summary>
		private static string PackageName(ModManagerCatalog.Mod row) => row.ProfileEntry.Split('|')[0];

		/// <summary>The catalogue mod whose code the package name is, or starts with followed by "-".</summary>
		private Mod FindCatalogMod(ModManagerCatalog.Mod row)
		{
			string package = PackageName(row);
			return catalogMods.Where(m => m.ModCode != null && (package == m.ModCode || package.StartsWith(m.ModCode + "-", StringComparison.Ordinal)))
				.OrderByDescending(m => m.ModCode.Length).FirstOrDefault();
		}

		/// <summary>
		/// Writes the list back as the profile's "active_mods" lines, in place of the old ones.
		/// </summary>
		private void SaveModListActive()
		{
			try
			{
				List<string> lines = SaveFileLines.Read(ProfileFilePath, out string newLine);
				SaveFileLines.SetArray(lines, SaveFileLines.Units(lines, StringDefinitions.ProfileUnit).First(), "active_mods", modList.Select(m => Game.ModManagement.SiiText.Quote(m.ProfileEntry)).ToList());
				SaveFileLines.Write(ProfileFilePath, lines, newLine);

				formStateDirty = false;
				btnSaveActive.Enabled = false;
			}
			catch (Exception ex)
			{
				Logger.UnhandledExceptionHandler("Error saving the mod list: " + ex.Message);
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Downloads the listed mods whose file is missing from the game's mod folder, as the mod
		/// downloader does: the archive's hash, unzip, the file's hash. lblDownloaded counts the
		/// mods, lblStatus names the one in transfer.
		/// </summary>
		private async void LaunchModDownload()
		{
			btnDownload.Enabled = false;
			try
			{
				await catalogLoading;
				Directory.CreateDirectory(ModFolder);
				List<Mod> missing = modList.Where(r => !File.Exists(Path.Combine(ModFolder, PackageName(r) + ConstantsNovaTask.ModExtension)))
					.Select(FindCatalogMod).Where(m => m != null && !m.IsWorkshop).Distinct().ToList();

				int done = 0;
				int failed = 0;
				foreach (Mod mod in missing)
				{
					lblDownloaded.Text = $"{done}/{missing.Count}";
					lblStatus.Text = mod.ModName;
					bool ok = mod.IsSingleFile
						? await DownloadAndUnzip(mod.ModURL, mod.ModDownloadSHA256, $"{mod.ModCode}-{mod.ModVersion}{ConstantsNovaTask.ModExtension}", mod.ModFileSHA256)
						: await DownloadParts(mod);
					done++;
					if (!ok)
					{
						failed++;
					}
				}

				lblDownloaded.Text = $"{done - failed}/{missing.Count}";
				lblStatus.Text = failed == 0 ? Properties.frmModDownloader.StatusComplete : Properties.frmModDownloader.ErrorDownloadedFileCorrupt;
			}
			catch (Exception ex)
			{
				Logger.UnhandledExceptionHandler("Error downloading the mod list: " + ex.Message);
				lblStatus.Text = ex.Message;
			}
			finally
			{
				btnDownload.Enabled = true;
			}
		}

		private async Task<bool> DownloadParts(Mod mod)
		{
			bool ok = true;
			foreach (MultipartFile part in mod.ModFiles)
			{
				ok &= await DownloadAndUnzip(part.FileURL, part.FileDownloadSHA256, $"{mod.ModCode}-{part.FilePart}-{mod.ModVersion}{ConstantsNovaTask.ModExtension}", part.FileSHA256);
			}
			return ok;
		}

		/// <summary>
		/// One archive: false when the archive or the unpacked file does not match its hash.
		/// </summary>
		private Task<bool> DownloadAndUnzip(string url, string downloadSha256, string fileName, string fileSha256)
		{
			TaskCompletionSource<bool> result = new TaskCompletionSource<bool>();
			string archive = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".tmp");
			HttpDownloader downloader = new HttpDownloader(url, archive);
			downloader.DownloadCompleted += (s, e) =>
			{
				try
				{
					bool ok = HashHelper.GetSHA256(archive) == downloadSha256;
					if (ok)
					{
						ZipUtility.UnzipFile(archive, ModFolder);
						string file = Path.Combine(ModFolder, fileName);
						ok = File.Exists(file) && HashHelper.GetSHA256(file) == fileSha256;
					}
					File.Delete(archive);
					result.TrySetResult(ok);
				}
				catch (Exception ex)
				{
					result.TrySetException(ex);
				}
			};
			downloader.ErrorOccured += (s, e) => result.TrySetException(e.GetException());
			downloader.Start();
			return result.Task;
		}
	}
}
