/*
 * Edits the free-text note and up to four images for one t_items row, chosen by bom_pkey, which
 * the caller sets before the form loads. On load it reads the row's text and the four stored
 * thumbnails; full-size images are read from the database only when a slot is opened or when
 * saving needs them. Each slot is tracked three ways: its ImageBox (a non-null Image means the
 * slot is occupied), its thumbnail bytes and its full-size bytes. Saving updates the text and
 * rewrites every file row for the key inside one transaction, then reloads the item list.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Lib;

namespace ralroLin {
	public partial class frm_bom_etc : Form {
		/// <summary>
		/// Must be set before the form is shown; the Load handler closes the form unless exactly
		/// one t_items row has this key.
		/// </summary>
		public string bom_pkey = "";
		/// <summary>
		/// Overwritten from the loaded row and used only in the save message.
		/// </summary>
		public string bom_name = "";

		// image thumbnail
		private byte[] thumbnail1 = null;
		/// <summary>
		/// Thumbnail bytes for slots 1 to 4, stored under idx 0 to 3; filled on load or by resizing
		/// a picked file.
		/// </summary>
		private byte[] thumbnail2 = null;
		private byte[] thumbnail3 = null;
		private byte[] thumbnail4 = null;

		// image
		private byte[] img1 = null;
		/// <summary>
		/// Full-size bytes per slot; null means not yet fetched, so img_load and img_update read
		/// them from the database while the slot still shows an image.
		/// </summary>
		private byte[] img2 = null;
		private byte[] img3 = null;
		private byte[] img4 = null;

		public frm_bom_etc() {
			InitializeComponent();
		}

		private void frm_bom_etc_Load(object sender, EventArgs e) {
			// With no matching row or more than one, the form closes before any images are read.
			DataTable dt = zDATATABLE.select(zzData.t_items, string.Format("pkey='{0}'", bom_pkey));
			if (dt.Rows.Count != 1) { Close(); return; }

			bom_name = dt.Rows[0]["name"].ToString();
			ztb_txt.T = dt.Rows[0]["txt"].ToString();
			thumbnail_load("items", bom_pkey);
		}

		private void bt_ok_Click(object sender, EventArgs e) {
			// Moves focus off the text box before its Tdb value is read into the UPDATE.
			bt_ok.Focus();
			// The text update and the image rewrite commit together, only after both have run.
			zMARIADB.transaction();
			zMARIADB.command = string.Format("UPDATE t_items SET txt='{1}' WHERE pkey='{0}';", bom_pkey, ztb_txt.Tdb);
			zMARIADB.cmd();
			img_update("items", bom_pkey);
			zMARIADB.commit();

			zMSG.Information(string.Format("'[{0}] {1}' 저장!", bom_pkey, bom_name), zzGlobal.sys_time());
			// Reloads the shared item data so the saved text is seen outside this form.
			zzDB.Load_Items();
			Close();
		}

		private void bt_close_Click(object sender, EventArgs e) {
			Close();
		}

		/// <summary>
		/// Maps the clicked box to idx 0 to 3; image_name stays empty, so pkey P1 and idx 1 give
		/// the title "P1__2". An empty slot opens the file picker for that slot instead of the
		/// viewer.
		/// </summary>
		private void zbt_img_Click(object sender, EventArgs e) {
			int idx = 0;
			string part_number = "";
			string image_name = "";

			part_number = bom_pkey;
			if (sender == imgbox1) idx = 0;
			if (sender == imgbox2) idx = 1;
			if (sender == imgbox3) idx = 2;
			if (sender == imgbox4) idx = 3;

			frmImgBox imgbox = new frmImgBox();
			imgbox.img = img_load("items", part_number, idx);
			if (imgbox.img != null) {
				imgbox.Text = part_number + "_" + image_name + "_" + (idx + 1).ToString();
				imgbox.StartPosition = FormStartPosition.CenterParent;
				imgbox.ShowDialog(this);
			} else {
				if (idx == 0) zbt_img_load_Click(zbt_img1_load, null);
				if (idx == 1) zbt_img_load_Click(zbt_img2_load, null);
				if (idx == 2) zbt_img_load_Click(zbt_img3_load, null);
				if (idx == 3) zbt_img_load_Click(zbt_img4_load, null);
			}
		}

		private void zbt_img_load_Click(object sender, EventArgs e) {
			OpenFileDialog open = new OpenFileDialog();
			open.Title = "Select Image File.";
			open.Filter = zIMAGE.image_filter_kor;
			// A cancelled dialog leaves the slot and its byte fields unchanged.
			if (open.ShowDialog() != DialogResult.OK) return;

			Stream open_stream = open.OpenFile();
			Bitmap bit_img = new Bitmap(open_stream);

			// thumbnail
			if (sender == zbt_img1_load) {
				// Both sizes come from the same decoded bitmap; the box shows the thumbnail bytes
				// decoded again, not the original file.
				thumbnail1 = zIMAGE.resize_byte(bit_img, zzGlobal.size_thumbnail, true, true);
				img1 = zIMAGE.resize_byte(bit_img, zzGlobal.size_image, true, true);
				imgbox1.Image = zIMAGE.byte_to_bitmap(thumbnail1);
			}

			if (sender == zbt_img2_load) {
				thumbnail2 = zIMAGE.resize_byte(bit_img, zzGlobal.size_thumbnail, true, true);
				img2 = zIMAGE.resize_byte(bit_img, zzGlobal.size_image, true, true);
				imgbox2.Image = zIMAGE.byte_to_bitmap(thumbnail2);
			}

			if (sender == zbt_img3_load) {
				thumbnail3 = zIMAGE.resize_byte(bit_img, zzGlobal.size_thumbnail, true, true);
				img3 = zIMAGE.resize_byte(bit_img, zzGlobal.size_image, true, true);
				imgbox3.Image = zIMAGE.byte_to_bitmap(thumbnail3);
			}

			if (sender == zbt_img4_load) {
				thumbnail4 = zIMAGE.resize_byte(bit_img, zzGlobal.size_thumbnail, true, true);
				img4 = zIMAGE.resize_byte(bit_img, zzGlobal.size_image, true, true);
				imgbox4.Image = zIMAGE.byte_to_bitmap(thumbnail4);
			}

			open_stream.Close();
		}

		/// <summary>
		/// Only the ImageBox is cleared; the byte fields keep their values, but img_update and
		/// img_load both treat a null Image as an empty slot, so the slot is left out on save.
		/// </summary>
		private void zbt_img_delete_Click(object sender, EventArgs e) {
			if (sender == zbt_img1_delete) imgbox1.Image = null;
			if (sender == zbt_img2_delete) imgbox2.Image = null;
			if (sender == zbt_img3_delete) imgbox3.Image = null;
			if (sender == zbt_img4_delete) imgbox4.Image = null;
		}

		/// <summary>
		/// Runs in three steps, in this order: fetch any unfetched full images, delete all rows for
		/// the key, then insert one row per occupied slot. The fetch must come before the DELETE,
		/// or an image the user never opened would have nothing to reinsert.
		/// </summary>
		public void img_update(string table_name, string pkey) {
			if (imgbox1.Image != null && img1 == null) {
				zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, 0);
				img1 = zMARIADB.cmd_read_byte();
			}
			if (imgbox2.Image != null && img2 == null) {
				zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, 1);
				img2 = zMARIADB.cmd_read_byte();
			}
			if (imgbox3.Image != null && img3 == null) {
				zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, 2);
				img3 = zMARIADB.cmd_read_byte();
			}
			if (imgbox4.Image != null && img4 == null) {
				zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, 3);
				img4 = zMARIADB.cmd_read_byte();
			}

			// From here on, the stored rows match exactly the slots that still show an image.
			zMARIADB.command = string.Format("DELETE from t_{0}_files WHERE pkey='{1}';", table_name, pkey);
			zMARIADB.cmd();

			// Rows keep their slot position: if slots 1 and 3 are occupied, rows idx 0 and 2 are
			// written and no renumbering happens.
			if (imgbox1.Image != null) {
				zMARIADB.command = string.Format("insert into t_{0}_files values ('{1}','{2}',{3},{4});", table_name, pkey, "0", "@thumbnail", "@img");
				zMARIADB.cmd_byte_image(ref thumbnail1, ref img1);
			}
			if (imgbox2.Image != null) {
				zMARIADB.command = string.Format("insert into t_{0}_files values ('{1}','{2}',{3},{4});", table_name, pkey, "1", "@thumbnail", "@img");
				zMARIADB.cmd_byte_image(ref thumbnail2, ref img2);
			}
			if (imgbox3.Image != null) {
				zMARIADB.command = string.Format("insert into t_{0}_files values ('{1}','{2}',{3},{4});", table_name, pkey, "2", "@thumbnail", "@img");
				zMARIADB.cmd_byte_image(ref thumbnail3, ref img3);
			}
			if (imgbox4.Image != null) {
				zMARIADB.command = string.Format("insert into t_{0}_files values ('{1}','{2}',{3},{4});", table_name, pkey, "3", "@thumbnail", "@img");
				zMARIADB.cmd_byte_image(ref thumbnail4, ref img4);
			}
		}

		/// <summary>
		/// One query per idx 0 to 3; whatever Image each box ends up with is what the rest of the
		/// form treats as that slot's occupancy.
		/// </summary>
		public void thumbnail_load(string table_name, string pkey) {
			// thumbnail
			zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "0");
			thumbnail1 = zMARIADB.cmd_read_byte();
			zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "1");
			thumbnail2 = zMARIADB.cmd_read_byte();
			zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "2");
			thumbnail3 = zMARIADB.cmd_read_byte();
			zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "3");
			thumbnail4 = zMARIADB.cmd_read_byte();

			// thumbnail
			imgbox1.Image = zIMAGE.byte_to_image(thumbnail1);
			imgbox2.Image = zIMAGE.byte_to_image(thumbnail2);
			imgbox3.Image = zIMAGE.byte_to_image(thumbnail3);
			imgbox4.Image = zIMAGE.byte_to_image(thumbnail4);
		}

		/// <summary>
		/// Returns null for an empty slot or an idx outside 0 to 3. Otherwise the first call reads
		/// the full image into the slot's field, and later clicks and the save reuse it.
		/// </summary>
		public Image img_load(string table_name, string pkey, int idx) {
			if (idx == 0) {
				if (imgbox1.Image == null) return null;
				if (img1 == null) {
					zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
					img1 = zMARIADB.cmd_read_byte();
				}
				return zIMAGE.byte_to_image(img1);

			} else if (idx == 1) {
				if (imgbox2.Image == null) return null;
				if (img2 == null) {
					zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
					img2 = zMARIADB.cmd_read_byte();
				}
				return zIMAGE.byte_to_image(img2);

			} else if (idx == 2) {
				if (imgbox3.Image == null) return null;
				if (img3 == null) {
					zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
					img3 = zMARIADB.cmd_read_byte();
				}
				return zIMAGE.byte_to_image(img3);

			} else if (idx == 3) {
				if (imgbox4.Image == null) return null;
				if (img4 == null) {
					zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
					img4 = zMARIADB.cmd_read_byte();
				}
				return zIMAGE.byte_to_image(img4);

			} else return null;
		}
	}
}
