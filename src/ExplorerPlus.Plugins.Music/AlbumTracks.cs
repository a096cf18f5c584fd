/*
 * A fixed tool window that lists tracks under Disc, Track and Song columns and closes on Escape.
 */
using System;
using System.Windows.Forms;
using ExplorerPlus.PluginsInterface;

namespace ExplorerPlus.Plugins.Music
{
	public partial class AlbumTracks : Form
	{
		public AlbumTracks()
		{
			InitializeComponent();
		}

		private void AlbumTracks_Load(object sender, EventArgs e)
		{
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape under either tested message code closes the form and is reported handled;
			// other keys reach base processing.
			if(msg.Msg == 0x0100 || msg.Msg == 0x0104)
			{
				switch (keyData)
				{
					case Keys.Escape:
						Close();
						return true;
				}
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
