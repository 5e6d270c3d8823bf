/*
 * Builds and draws the wireless routing tree in an owner-drawn ExTreeView, and keeps a ListView
 * beside it of transmitters not yet placed in the tree; transmitters move between the two by drag
 * and drop. The constructor wires every mouse, drag and draw handler, and RootingTreeView fills
 * the list from m_nodNoneTransmitter and hangs m_nodPC under the cleared tree. A drop must first
 * pass the DragOver checks: target depth under 8, receiver connected and under 60 nodes, no
 * duplicate ID, list under 100 items. IsChangeRooting then asks the user, snapshots each affected
 * receiver into m_nodReceiverBackUp and raises ChangeRooting, and only then are nodes cloned and
 * re-parented. UndoReceiverSetting restores a receiver from its snapshot, and drawing relies on
 * the shared m_linelength that is computed when the first root node is painted.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using PrinoFen.Properties;
using ImesWin;

namespace PrinoFen
{
	/// <summary>
	/// 無線経路の作成、および表示を行います。
	/// </summary>
	public class RoutingTree
	{
		/// <summary>ノード描画時の縦方向オフセット</summary>
		private const int OffsetY = 2;

		#region メンバ変数
		#region 中間変数
		/// <summary>ノードを保持するツリービュー</summary>
		private ExTreeView treeNetwork;
		/// <summary>未登録の送信器を表示するリスト</summary>
		private ListView lstRooting;
		/// <summary>ノードアイコン画像リスト</summary>
		private ImageList imgList;
		/// <summary>ドラッグ中に表示するカーソル</summary>
		private Cursor m_cursor;
		/// <summary>全体データ</summary>
		protected GlobalData m_data;
		/// <summary>
		/// 一時的に最上位の親NODEを代入するための変数
		/// </summary>
		private ExTreeNode m_nodPCBackUp = new ExTreeNode();
		/// <summary>親NODE操作用変数：ツリーを作成するNODEの大本<br />大本にNODEを加えて、階層を作る</summary>
		private ExTreeNode m_nodPC = new ExTreeNode();
		/// <summary>受信器NODEのバックアップ用、6台分</summary>
		private ExTreeNode[] m_nodReceiverBackUp = new ExTreeNode[6];
		/// <summary>未登録の送信器NODE</summary>
		private ExTreeNode[] m_nodNoneTransmitter = new ExTreeNode[0];
		/// <summary>コンテキストメニューの設定を行うためのクラス</summary>
		private ContextMenuStrip cmsPC = new ContextMenuStrip();
		/// <summary>コンテキストメニューの設定を行うためのクラス</summary>
		private ContextMenuStrip cmsReceiverMenu = new ContextMenuStrip();
		/// <summary>コンテキストメニューの設定を行うためのクラス</summary>
		private ContextMenuStrip cmsTransmitterMenu = new ContextMenuStrip();
		/// <summary>コンテキストメニューの設定を行うためのクラス</summary>
		private ContextMenuStrip cmsList = new ContextMenuStrip();
		/// <summary>警戒開始（収録データ遅延警報）時表示のみ変更のチェック用</summary>
		private bool m_iswarningStart = true;
		/// <summary>ノードを横断する線の長さ</summary>
		private int m_linelength;
		#endregion

		#region スレッドユーティリティ
		/// <summary>操作履歴を保存するスレッド</summary>
		private ThreadDB m_dbthread = new ThreadDB();
		/// <summary>エラーログ保存用のファイルを作成するクラスのインスタンス</summary>
		private clsDebugLog m_debug = new clsDebugLog();
		#endregion

		#region Form表示用
		/// <summary>収録データ収集中を確認するためのメンバ変数<br />手動</summary>
		private bool m_ismanualLogging;
		/// <summary>収録データ収集中を確認するためのメンバ変数<br />自動</summary>
		private bool m_isautoLogging;
		/// <summary>受信器連動を表示収集フォーム</summary>
		private frmReceiverSetting m_frmBaseSetting = new frmReceiverSetting();
		/// <summary>ツリーでの収録データ収集開始時の確認Formの作成</summary>
		private frmManualCom m_frmExtention = new frmManualCom();
		/// <summary>収録データ収集中フラグ</summary>
		private bool m_islogcancel;
		#endregion
		#endregion

		#region プロパティ
		/// <summary>
		/// The root PC node that RootingTreeView re-adds to the cleared tree; every receiver and
		/// transmitter shown hangs beneath it.
		/// </summary>
		public ExTreeNode p_PCNode
		{
			get
			{
				return m_nodPC;
			}
			set
			{
				m_nodPC = value;
			}
		}

		/// <summary>
		/// Snapshot slots indexed by ReceiverNo - 1, written by IsChangeRooting and read by
		/// UndoReceiverSetting; a replacement array needs a slot for every receiver number in use,
		/// and the default one has six.
		/// </summary>
		public ExTreeNode[] p_nodReceiverBackUp
		{
			get
			{
				return m_nodReceiverBackUp;
			}
			set
			{
				m_nodReceiverBackUp = value;
			}
		}

		/// <summary>
		/// Source array for the unregistered-transmitter list; null entries are skipped when the
		/// list is built.
		/// </summary>
		public ExTreeNode[] p_nodNoneTransmitter
		{
			get
			{
				return m_nodNoneTransmitter;
			}
			set
			{
				m_nodNoneTransmitter = value;
			}
		}

		public ContextMenuStrip p_cmsPC
		{
			get
			{
				return cmsPC;
			}
			set
			{
				cmsPC = value;
			}
		}

		public ContextMenuStrip p_cmsReceiverMenu
		{
			get
			{
				return cmsReceiverMenu;
			}
			set
			{
				cmsReceiverMenu = value;
			}
		}

		/// <summary>
		/// SelectNodeContectStatus edits items 0, 2 and 5 of this menu by index, so any menu
		/// assigned here needs at least six items.
		/// </summary>
		public ContextMenuStrip p_cmsTransmitterMenu
		{
			get
			{
				return cmsTransmitterMenu;
			}
			set
			{
				cmsTransmitterMenu = value;
			}
		}

		/// <summary>
		/// Attached to the list only while it holds at least one item; see lstRooting_MouseClick.
		/// </summary>
		public ContextMenuStrip p_cmsList
		{
			get
			{
				return cmsList;
			}
			set
			{
				cmsList = value;
			}
		}

		/// <summary>
		/// While this or p_isAutoLogging is true, both DragDrop handlers refuse any route change
		/// and show a warning box.
		/// </summary>
		public bool p_isManualLogging
		{
			get
			{
				return m_ismanualLogging;
			}
			set
			{
				m_ismanualLogging = value;
			}
		}

		/// <summary>
		/// Also makes both IsChangeRooting overloads ask a second confirmation, because a route
		/// change cancels automatic collection.
		/// </summary>
		public bool p_isAutoLogging
		{
			get
			{
				return m_isautoLogging;
			}
			set
			{
				m_isautoLogging = value;
			}
		}

		/// <summary>
		/// Set by both IsChangeRooting overloads when the user accepts a change, and cleared again
		/// by CompleteSetting.
		/// </summary>
		public bool p_isLogCancel
		{
			get
			{
				return m_islogcancel;
			}
			set
			{
				m_islogcancel = value;
			}
		}

		/// <summary>
		/// When false, terminal transmitters are drawn with the plain icon whatever their warning,
		/// abnormal or loss state.
		/// </summary>
		public bool p_isWarningStart
		{
			get
			{
				return m_iswarningStart;
			}
			set
			{
				m_iswarningStart = value;
			}
		}

		/// <summary>
		/// Supplies GetAllNodes, the group colours and the user written to the operation history;
		/// it must be set before any drag, drop or paint reaches those calls.
		/// </summary>
		public GlobalData p_data
		{
			get
			{
				return m_data;
			}
			set
			{
				m_data = value;
			}
		}

		/// <summary>
		/// Receives one operation history entry each time AddNoRegList adds transmitters to the
		/// list.
		/// </summary>
		public ThreadDB p_DBThread
		{
			get
			{
				return m_dbthread;
			}
			set
			{
				m_dbthread = value;
			}
		}
		#endregion

		/// <summary>全体データを返す</summary>
		public GlobalData GetData()
		{
			return m_data;
		}

		#region 関数
		/// <summary>
		/// ツリー編集クラスのコンストラクタ
		/// </summary>
		/// <param name="treeNetwork">無線経路作成用のツリー</param>
		/// <param name="lstRooting">無線経路作成用の選択状態のノードを設定するリスト</param>
		/// <param name="imgList">ノードアイコン画像リスト</param>
		public RoutingTree(ExTreeView treeNetwork, ListView lstRooting, ImageList imgList)
		{
			this.treeNetwork = treeNetwork;
			this.lstRooting = lstRooting;
			this.imgList = imgList;

			// Fills every backup slot with an empty node so that a slot read before its first
			// snapshot is not null.
			for (int i = 0; i < m_nodReceiverBackUp.Length; i++)
			{
				m_nodReceiverBackUp[i] = new ExTreeNode();
			}

			//以下イベントの追加
			this.treeNetwork.ItemDrag += new ItemDragEventHandler(this.treeNetwork_ItemDrag);
			// The tree handlers accept both nodes dragged inside the tree and items dragged in
			// from the list, while the list handlers below accept transmitters dragged out of the
			// tree.
			this.treeNetwork.DragDrop += new DragEventHandler(this.treeNetwork_DragDrop);
			this.treeNetwork.DragOver += new DragEventHandler(this.treeNetwork_DragOver);
			this.treeNetwork.GiveFeedback += new GiveFeedbackEventHandler(this.treeNetwork_GiveFeedback);
			this.treeNetwork.MouseDown += new MouseEventHandler(this.treeNetwork_MouseDown);
			this.treeNetwork.DrawNode += new DrawTreeNodeEventHandler(this.treeNetwork_DrawNode);
			this.treeNetwork.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeNetwork_NodeMouseClick);
			this.treeNetwork.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.treeNetwork_NodeMouseDoubleClick);

			this.lstRooting.MouseClick += new MouseEventHandler(this.lstRooting_MouseClick);
			this.lstRooting.ItemDrag += new ItemDragEventHandler(this.lstRooting_ItemDrag);
			this.lstRooting.DragDrop += new DragEventHandler(this.lstRooting_DragDrop);
			this.lstRooting.DragEnter += new DragEventHandler(this.lstRooting_DragEnter);
			this.lstRooting.DragOver += new DragEventHandler(this.lstRooting_DragOver);
			this.lstRooting.GiveFeedback += new GiveFeedbackEventHandler(this.lstRooting_GiveFeedback);

		}

		/// <summary>登録されていない送信器が表示されたﾘｽﾄﾋﾞｭｰにコンテキストメニューの設定を行う関数<br>何個登録されているかで判断</summary>
		private void lstRooting_MouseClick(object sender, MouseEventArgs e)
		{
			//未登録の送信器があれば
			if (lstRooting.Items.Count > 0)
			{
				// The list menu is offered only when there is at least one item to act on; with an
				// empty list a right click shows nothing.
				lstRooting.ContextMenuStrip = this.cmsList;
			}
			else
			{
				lstRooting.ContextMenuStrip = null;
			}
		}

		/// <summary>左クリックで選択された送信器のドラッグを開始する<br>Dragのアイコンを送ノードにする</summary>
		private void lstRooting_ItemDrag(object sender, ItemDragEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				ListView lv = (ListView)sender;
				Icon icn = Resources.icon_送;
				// Shrinks the transmitter icon to half size for the drag cursor, so a 32x32 icon
				// gives a 16x16 cursor; GiveFeedback shows this cursor for every effect except
				// None.
				Bitmap bmpCursor = new Bitmap(icn.ToBitmap(), icn.ToBitmap().Width / 2, icn.ToBitmap().Height / 2);
				m_cursor = new Cursor(bmpCursor.GetHicon());

				lv.DoDragDrop((ExListViewItem)e.Item, DragDropEffects.All);
			}
		}
		/// <summary>リストへのDrag EnterEventHander<br />キーの状態に応じて移動かコピーを設定する</summary>
		private void lstRooting_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(ExListViewItem)))
			{
				// KeyState bit 4 is Shift and bit 8 is Ctrl, and a value of exactly 1 is the left
				// button with no modifier. Shift gives Move, a plain or Ctrl-held drag gives Copy,
				// and any other state leaves the effect unchanged.
				if ((e.KeyState & 4) > 0)
				{
					e.Effect = DragDropEffects.Move;
				}
				else if (e.KeyState == 1 || (e.KeyState & 8) > 0)
				{
					e.Effect = DragDropEffects.Copy;
				}

			}
		}

		/// <summary>リストへのDrag OverEventHander<br />無線経路作成ツールのツリーから送信機だった場合処理を実行する</summary>
		private void lstRooting_DragOver(object sender, DragEventArgs e)
		{
			// Only nodes dragged from the tree are judged here; list items dragged within the list
			// are handled by DragEnter.
			if (e.Data.GetDataPresent(typeof(ExTreeNode)))
			{
				Point dragpoint = lstRooting.PointToClient(new Point(e.X, e.Y));
				//ドラッグされてきたノード
				ExTreeNode nod = (ExTreeNode)e.Data.GetData(typeof(ExTreeNode));


				// Only transmitter nodes may leave the tree for the list; receivers and the PC are
				// refused.
				if (nod.SelectedImageIndex != TerminalKind.TRANSMITTER)
				{
					e.Effect = DragDropEffects.None;
				}
				else
				{
					ArrayList nodlist = m_data.GetAllNodes(nod.Nodes);
					// The list is capped at 100 items, and the dragged node brings all its
					// descendants with it. With 95 items, a transmitter with 4 descendants makes
					// 100 and is accepted, while one with 5 makes 101 and is refused.
					if (lstRooting.Items.Count + nodlist.Count + 1 > 100)
					{
						e.Effect = DragDropEffects.None;
					}
					else
					{
						ExListViewItem dragitem = null;
						// If the transmitter's ID is already listed, that item is highlighted and
						// scrolled into view and the drag shows Move; an ID not yet listed shows
						// Copy.
						for (int i = 0; i < lstRooting.Items.Count; i++)
						{
							ExListViewItem item = (ExListViewItem)lstRooting.Items[i];
							if (nod.Transmitter.ID == item.Terminal.Transmitter.ID)
							{
								dragitem = item;
								break;
							}
						}
						if (dragitem != null)
						{
							lstRooting.Select();
							lstRooting.EnsureVisible(dragitem.Index);
							dragitem.Selected = true;
							e.Effect = DragDropEffects.Move;
						}
						else
						{
							e.Effect = DragDropEffects.Copy;
						}
					}
				}
			}

		}

		/// <summary>リストへのDrag DragDropEventHander<br />登録状況、を考慮し、登録処理、登録済みの場合、何もしない</summary>
		private void lstRooting_DragDrop(object sender, DragEventArgs e)
		{
			// Route changes are blocked while recorded data is being collected, whether collection
			// was started manually or automatically.
			if (m_ismanualLogging || m_isautoLogging)
			{
				MessageBox.Show("収録データ収集中は無線経路変更できません。",
					"無線経路変更",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return;
			}

			// An item dropped back on its own list only gets the Copy effect; nothing is added or
			// moved.
			if (e.Data.GetDataPresent(typeof(ExListViewItem)))
			{
				//リスト内でのドラッグの場合
				e.Effect = DragDropEffects.Copy;
			}
			else if (e.Data.GetDataPresent(typeof(ExTreeNode)))
			{
				//ツリーの端末をドラッグされた場合
				ExTreeNode nod = (ExTreeNode)e.Data.GetData(typeof(ExTreeNode));

				GetReceiverNode(nod);
				// IsChangeRooting asks the user and, on OK, backs up the transmitter's receiver
				// and marks it changed before the node is taken out of the tree.
				if (IsChangeRooting(nod))
				{
					ListView lv = (ListView)sender;

					// The same reference is kept after removal so that its ID can still be read to
					// select the new list item.
					ExTreeNode before_nod = nod;

					//ツリーから送信器を削除
					DeleteTransmitterNode(nod);
					//未登録リストへ送信器を追加
					AddNoRegList(lv, nod);

					// AddNoRegList keys each item by the first line of the node's Tag, so this
					// lookup relies on that line being the ID in hex; for example, ID 255 is keyed
					// "FF".
					lstRooting.Items[before_nod.Transmitter.ID.ToString("X")].Selected = true;
					lstRooting.Select();

					e.Effect = DragDropEffects.Move;
				}
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}

		}

		/// <summary>リストからでドラッグ時<br />マウスポインタの位置を取得し、カーソルの形を変える</summary>
		private void lstRooting_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			// Every effect other than None shows m_cursor, which was set by the latest ItemDrag or
			// MouseDown; with None the system cursors return.
			e.UseDefaultCursors = false;

			if ((e.Effect & DragDropEffects.Move) == DragDropEffects.Move)
			{
				Cursor.Current = m_cursor;
			}
			else if ((e.Effect & DragDropEffects.Copy) == DragDropEffects.Copy)
			{
				Cursor.Current = m_cursor;
			}
			else if ((e.Effect & DragDropEffects.Link) == DragDropEffects.Link)
			{
				Cursor.Current = m_cursor;
			}
			else
			{
				e.UseDefaultCursors = true;
			}
		}

		/// <summary>今から作ろうとする無線経路ツリーのDrawNode関数<br />ノード情報を記入し、ノードのアイコン、横断する線を作る関数を実行する関数</summary>
		private void treeNetwork_DrawNode(object sender, DrawTreeNodeEventArgs e)
		{

			try
			{
				if (e.Node is null)
				{
					return;
				}
				//ノードが表示されていない場合、アイコン、線などの処理を行わない
				if (e.Node.IsVisible == false)
				{
					return;
				}

				// Draws the icon first, then the box and text, then the connecting lines and
				// status icons, so each later call paints over the earlier ones where they
				// overlap.
				treeNetwork.SuspendLayout();

				TreeDrawIcon(e);
				TreeDrawNode(e);
				// 47 is the width of the icon area to the left of each node, the same width
				// TreeDrawIcon uses; TreeDrawLine places its lines and status icons from it.
				TreeDrawLine(e, 47);

				// The Graphics object belongs to the TreeView's paint and is shared by every node,
				// so it is not disposed here.
				treeNetwork.ResumeLayout(false);


			}
			catch (Exception err)
			{
				// Drawing errors are only logged, so a failure in one node's paint event does not
				// stop the other nodes' events from drawing.
				m_debug.DebugLog(MethodBase.GetCurrentMethod().Name, err);
			}
		}

		/// <summary>ツリーで選択されたノードに合わせてコンテキストメニューとﾏｳｽﾎﾟｲﾝﾀｰを変更する関数</summary>
		private void treeNetwork_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				ExTreeView tv = (ExTreeView)sender;
				TreeViewHitTestInfo info = tv.HitTest(e.Location);
				// Only a press on a node's label or icon changes the selection, menu and cursor;
				// presses on empty space, the indent or the expander leave them as they were.
				if (info.Location == TreeViewHitTestLocations.Label ||
					info.Location == TreeViewHitTestLocations.Image)//ツリー上のアイコンか名前が描かれているノード上にいると
				{
					ExTreeNode node = (ExTreeNode)tv.GetNodeAt(e.X, e.Y);
					//クリックされたノードを選択する
					tv.SelectedNode = info.Node;
					//コンテキストメニューの状態選択を開始
					SelectNodeContectStatus(tv.SelectedNode);

					//NODEが保持しているImageIndexを判定
					if (tv.SelectedNode.ImageIndex == TerminalKind.RECEIVER)
					{
						// Receivers keep the default cursor, while transmitters get the half-size
						// transmitter icon that treeNetwork_GiveFeedback then shows during a drag.
						m_cursor = Cursors.Default;

					}
					else if (treeNetwork.SelectedNode.ImageIndex == TerminalKind.TRANSMITTER)
					{
						Icon icn = Resources.icon_送;
						Bitmap bmpCursor = new Bitmap(icn.ToBitmap(), icn.ToBitmap().Width / 2, icn.ToBitmap().Height / 2);
						m_cursor = new Cursor(bmpCursor.GetHicon());

					}
					else
					{
						m_cursor = Cursors.Default;
					}
				}
			}
			catch (Exception err)
			{
				m_debug.DebugLog(MethodBase.GetCurrentMethod().Name, err);
			}
		}

		/// <summary>ツリーノードをダブルクリックされた場合、処理を行わない関数</summary>
		private void treeNetwork_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
		}

		/// <summary>ツリーノードを右クリックされた場合にコンテキストメニューを設定する関数</summary>
		private void treeNetwork_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				try
				{
					// A right click outside any label or icon removes the tree menu, so nothing
					// pops up over empty space.
					TreeViewHitTestInfo info = treeNetwork.HitTest(e.Location);
					if (info.Location == TreeViewHitTestLocations.Label ||
					info.Location == TreeViewHitTestLocations.Image)
					{
						treeNetwork.SelectedNode = info.Node;
						SelectNodeContectStatus(info.Node);
					}
					else
					{
						treeNetwork.ContextMenuStrip = null;
					}
				}
				catch (Exception err)
				{
					m_debug.DebugLog(MethodBase.GetCurrentMethod().Name, err);
				}
			}
		}

		/// <summary>ツリーでのNODEドラッグ開始を確認する関数</summary>
		private void treeNetwork_ItemDrag(object sender, ItemDragEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Left)
				{
					ExTreeView tv = (ExTreeView)sender;
					tv.Focus();
					// DoDragDrop blocks until the drop ends; the ExTreeNode itself is the payload
					// that DragOver and DragDrop read back by type.
					tv.DoDragDrop(e.Item, DragDropEffects.All);
				}
			}
			catch (Exception err)
			{
				m_debug.DebugLog(MethodBase.GetCurrentMethod().Name, err);
			}
		}

		/// <summary>ツリーの各NODEをドラッグ中表示を変える関数</summary>
		private void treeNetwork_DragOver(object sender, DragEventArgs e)
		{
			try
			{
				if (e.Data.GetDataPresent(typeof(ExTreeNode)))
				{
					//Copyなら
					if (((e.KeyState & 8) == 8) && (e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
					{
						e.Effect = DragDropEffects.Copy;
					}
					//Moveなら
					else if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
					{
						e.Effect = DragDropEffects.Move;
					}
					else
					{
						e.Effect = DragDropEffects.None;
					}
					if (e.Effect != DragDropEffects.None)
					{
						//引っ張られているNode上の位置座標を取得
						ExTreeView tv = (ExTreeView)sender;
						Point pt = tv.PointToClient(new Point(e.X, e.Y));
						ExTreeNode nodCurrent = (ExTreeNode)tv.GetNodeAt(pt);
						ExTreeNode nodDragged = (ExTreeNode)e.Data.GetData(typeof(ExTreeNode));

						// A node cannot be dropped on itself or on any of its own descendants,
						// because that would make it its own ancestor.
						if (nodCurrent != null && nodDragged != null && nodCurrent != nodDragged && !IsChildNode(nodDragged, nodCurrent))
						{
							// The PC node takes no drops and receiver nodes cannot be dragged, so
							// only transmitters move within the tree.
							if (nodCurrent.Name != "PC" && nodDragged.Name != "Receiver")
							{
								// Drop targets must be above level 8; the PC root is level 0.
								if (nodCurrent.Level < 8)
								{
									//元、先の受信器№を参照比較
									bool ret = IsRootIDCheck(nodCurrent, nodDragged, false);

									if (ret == true)
									{
										//子を持つ場合、移動後の階層が上限を超えないかチェック
										if (nodDragged.LastNode != null)
										{
											// For a dragged subtree, i_layer is the depth from the
											// dragged node to its deepest descendant. A node at
											// level 3 with descendants down to level 5 gives 2, so
											// a target at level 5 passes (5 + 2 = 7 < 8) and a
											// target at level 6 does not.
											ArrayList nodlist = m_data.GetAllNodes(nodDragged.Nodes);

											int minnodlevel = nodDragged.Level;
											int maxnodlevel = nodDragged.Level;
											for (int i = 0; i < nodlist.Count; i++)
											{
												ExTreeNode nod = (ExTreeNode)nodlist[i];

												if (minnodlevel > nod.Level)
												{
													minnodlevel = nod.Level;
												}
												if (maxnodlevel < nod.Level)
												{
													maxnodlevel = nod.Level;
												}
											}

											int i_layer = maxnodlevel - minnodlevel;

											//移動先の階層に子の階層数を加えて比較する
											if (nodCurrent.Level + i_layer < 8)
											{
												tv.SelectedNode = nodCurrent;
												tv.Select();

												e.Effect = DragDropEffects.Move;
											}
											else
											{
												e.Effect = DragDropEffects.None;
											}
										}
										else
										{
											tv.SelectedNode = nodCurrent;
											tv.Select();

											e.Effect = DragDropEffects.Move;
										}
									}
									else
									{
										e.Effect = DragDropEffects.None;
									}
								}
								else
								{
									e.Effect = DragDropEffects.None;
								}
								// The hovered node is selected even when the drop is refused, so
								// the highlight follows the pointer.
								if (!nodCurrent.IsSelected)
									tv.SelectedNode = nodCurrent;
							}
							else
							{
								e.Effect = DragDropEffects.None;
							}
						}
						else
						{
							e.Effect = DragDropEffects.None;
						}
						//スクロール処理
						if (nodCurrent != null)
						{
							// Bringing the neighbouring rows into view makes the tree scroll when
							// the pointer nears its top or bottom edge during a drag.
							if (nodCurrent.PrevVisibleNode != null)
							{
								nodCurrent.PrevVisibleNode.EnsureVisible();
							}
							if (nodCurrent.NextVisibleNode != null)
							{
								nodCurrent.NextVisibleNode.EnsureVisible();
							}
						}
					}
				}

				//リストからドラッグされた場合
				else if (e.Data.GetDataPresent(typeof(ExListViewItem)))
				{
					// A list item dragged onto the tree is a single transmitter. It may go under
					// any non-PC node above level 8 whose receiver passes IsRootIDCheck with
					// isUnreg set, so even a transmitter going to its own receiver is still
					// checked for a duplicate ID.
					e.Effect = DragDropEffects.Move;
					ExTreeView tv = (ExTreeView)sender;
					Point pt = tv.PointToClient(new Point(e.X, e.Y));
					ExTreeNode nodCurrent = tv.GetNodeAt(pt) as ExTreeNode;
					ExListViewItem lstDragged = (ExListViewItem)e.Data.GetData(typeof(ExListViewItem));

					if (nodCurrent != null && lstDragged != null)
					{
						TransmitterData trans = lstDragged.Terminal.Transmitter;
						if (nodCurrent != lstDragged.Terminal && nodCurrent.Name != "PC")
						{
							if (nodCurrent.Level < 8)
							{
								bool ret = IsRootIDCheck(nodCurrent, lstDragged.Terminal, true);
								if (ret == true)
								{
									tv.SelectedNode = nodCurrent;
									tv.Select();
									e.Effect = DragDropEffects.Move;

								}
								else
								{
									e.Effect = DragDropEffects.None;
								}
							}
							else
							{
								e.Effect = DragDropEffects.None;
							}
						}
						else
						{
							e.Effect = DragDropEffects.None;
						}
						//スクロール処理
						if (nodCurrent != null)
						{
							if (nodCurrent.PrevVisibleNode != null)
							{
								nodCurrent.PrevVisibleNode.EnsureVisible();
							}
							if (nodCurrent.NextVisibleNode != null)
							{
								nodCurrent.NextVisibleNode.EnsureVisible();
							}
						}
					}
					else
					{
						e.Effect = DragDropEffects.None;
					}
				}
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}
			catch (Exception err)
			{
				m_debug.DebugLog(MethodBase.GetCurrentMethod().Name, err);
			}
		}

		/// <summary>ツリー上でのドラッグ後にマウスポインターを離した場合、処理を行う関数</summary>
		private void treeNetwork_DragDrop(object sender, DragEventArgs e)
		{
			if (m_ismanualLogging || m_isautoLogging)
			{
				MessageBox.Show("収録データ収集中は無線経路変更できません。",
					"無線経路変更",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return;
			}


			try
			{

				if (e.Data.GetDataPresent(typeof(ExTreeNode)))
				{
					ExTreeView tv = (ExTreeView)sender;
					//ドラッグしているもの
					ExTreeNode nodDragged = (ExTreeNode)e.Data.GetData(typeof(ExTreeNode));
					//ドロップ先のもの
					ExTreeNode nodCurrent = (ExTreeNode)tv.GetNodeAt(tv.PointToClient(new Point(e.X, e.Y)));


					// DragDrop fires only when the last DragOver effect was not None, so the
					// depth, receiver and ID checks made there are not repeated; only the self and
					// descendant test is.
					if (nodCurrent != null && nodDragged != null && nodCurrent != nodDragged &&
					!IsChildNode(nodDragged, nodCurrent))
					{
						if (nodCurrent.Name != "PC")
						{
							// The two-node IsChangeRooting backs up both the source and the target
							// receiver before anything moves, so UndoReceiverSetting can restore
							// either one.
							if (IsChangeRooting(nodDragged, nodCurrent))
							{
								ExTreeNode before_nod = nodDragged;

								//ドロップ先が現在の親でないとき
								if (nodCurrent != nodDragged.Parent)
								{
									DeleteTransmitterNode(before_nod);
								}
								else
								{
									//ドロップ先が現在の親のとき
									nodDragged.Remove();
								}

								// The node is re-added as a clone under the target, and the
								// target's receiver number is carried down through its whole
								// subtree.
								NodeToNodeAdd(tv, before_nod, nodCurrent);
								// Link is reported to the drag source for a completed move within
								// the tree.
								e.Effect = DragDropEffects.Link;
							}
							else
							{
								e.Effect = DragDropEffects.None;
							}
						}
					}
					else
					{
						e.Effect = DragDropEffects.None;
					}
				}
				else if (e.Data.GetDataPresent(typeof(ExListViewItem)))
				{
					ExTreeView tv = (ExTreeView)sender;
					ExListViewItem nodDragged = (ExListViewItem)e.Data.GetData(typeof(ExListViewItem));
					ExTreeNode nodCurrent = (ExTreeNode)tv.GetNodeAt(tv.PointToClient(new Point(e.X, e.Y)));


					if (nodCurrent != null && nodDragged != null)
					{
						if (nodCurrent.Name != "PC" && nodCurrent.Level < 8)
						{
							// Only the target's receiver is confirmed and backed up, because a
							// list item belongs to no receiver yet.
							if (IsChangeRooting(nodCurrent))
							{
								ExListViewItem item = nodDragged;
								ListToNodeAdd(tv, item, nodCurrent);
								// The list item is removed only after its clone is in the tree.
								lstRooting.Items.Remove(item);
							}
							else
							{
								e.Effect = DragDropEffects.None;
							}
						}
					}
					else
					{
						e.Effect = DragDropEffects.None;
					}
				}
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}
			catch (Exception err)
			{
				m_debug.DebugLog(MethodBase.GetCurrentMethod().Name, err);
			}
		}

		/// <summary>ツリー上でドラッグしてるときのカーソル変更関数</summary>
		private void treeNetwork_GiveFeedback(Object sender, GiveFeedbackEventArgs e)
		{
			// Uses the same cursor rule as the list: m_cursor for Move, Copy or Link, and the
			// system cursors for None.
			e.UseDefaultCursors = false;

			if ((e.Effect & DragDropEffects.Move) == DragDropEffects.Move)
			{
				Cursor.Current = m_cursor;
			}
			else if ((e.Effect & DragDropEffects.Copy) == DragDropEffects.Copy)
			{
				Cursor.Current = m_cursor;
			}
			else if ((e.Effect & DragDropEffects.Link) == DragDropEffects.Link)
			{
				Cursor.Current = m_cursor;
			}
			else
			{
				e.UseDefaultCursors = true;
			}
		}

		/// <summary>無線経路作成用のツリーを初期化する関数</summary>
		private void TreeInitSetting()
		{
			// Fills the list before the root node is added and owner drawing is switched on.
			ListViewAdd(m_nodNoneTransmitter);

			treeNetwork.Nodes.Add((ExTreeNode)m_nodPC);//ツリーに親NODEを追加

			//ツリーNODEｵｰﾅｰﾄﾞﾛｰで描画ONにする
			treeNetwork.DrawMode = TreeViewDrawMode.OwnerDrawAll;
			//NODE選択用のアイコンイメージリストを登録
			treeNetwork.ImageList = imgList;
			//ツリー初期時に、PCノードが開いて表示されるようにする
			treeNetwork.TopNode.ExpandAll();
			//ツリーにフォーカスを当てる
			treeNetwork.Select();
		}

		/// <summary>無線経路ツリーの右クリックメニュー状態判断用関数</summary>
		private void SelectNodeContectStatus(TreeNode node)
		{
			// ImageIndex picks the menu; any other kind of node gets a fresh empty menu, so the
			// previous node's menu is not kept.
			if (node.ImageIndex == TerminalKind.PC)
			{
				treeNetwork.ContextMenuStrip = cmsPC;


			}
			else if (node.ImageIndex == TerminalKind.RECEIVER)
			{
				treeNetwork.ContextMenuStrip = cmsReceiverMenu;
			}
			else if (node.ImageIndex == TerminalKind.TRANSMITTER)
			{
				treeNetwork.ContextMenuStrip = cmsTransmitterMenu;
				ExTreeNode nod = (ExTreeNode)node;

				// Item 2 switches between terminal and relay: a terminal is offered conversion to
				// relay and a relay conversion to transmitter. Item 5 is disabled for relays.
				if (nod.Transmitter.Terminal)//nod.Transmitter.Terminalが終端ならtrue
				{
					//中継器
					cmsTransmitterMenu.Items[2].Text = "中継器に変更";

				}
				else
				{
					//送信器（受信器）
					cmsTransmitterMenu.Items[2].Text = "送信器に変更";

					cmsTransmitterMenu.Items[5].Enabled = false;

				}

				// Item 2 is then enabled only when the node has children, and item 0 only when the
				// node is a terminal.
				IsTransmitter(nod);
				IsTransmitterSetting(nod);
			}
			else
			{
				treeNetwork.ContextMenuStrip = new ContextMenuStrip();

			}
		}

		/// <summary>ツリーNODEを別のNODEの下へ追加する関数</summary>
		private void NodeToNodeAdd(ExTreeView tv, ExTreeNode source, ExTreeNode target)
		{
			try
			{
				treeNetwork.BeginUpdate();

				// The only caller removes the source from the tree before this runs, so the clone,
				// not the source, is what the tree keeps.
				ExTreeNode nodClone = (ExTreeNode)source.Clone();

				//送信器データを複製して設定する
				nodClone.Transmitter = source.Transmitter.Clone();
				// Terminal is set from the source after cloning, so the clone keeps the source's
				// terminal or relay state.
				nodClone.Transmitter.Terminal = source.Transmitter.Terminal;

				// A transmitter target passes on its own ReceiverNo and a receiver target passes
				// on its receiver number; either way, the moved node joins the target's receiver.
				if (target.ImageIndex == TerminalKind.TRANSMITTER)
				{
					nodClone.Transmitter.ReceiverNo = target.Transmitter.ReceiverNo;
				}
				else
				{
					nodClone.Transmitter.ReceiverNo = target.Receiver.ReceiverNo;
				}
				//親から子へ受信器№表示を変更
				ArrayList nod = m_data.GetAllNodes(nodClone.Nodes);
				// Every descendant of the clone takes the same receiver number; for example,
				// moving a relay from receiver 2 under receiver 4 renumbers the relay and
				// everything below it to 4.
				for (int i = 0; i < nod.Count; i++)
				{
					ExTreeNode nodParam = (ExTreeNode)nod[i];
					if (target.ImageIndex == TerminalKind.TRANSMITTER)
					{
						nodParam.Transmitter.ReceiverNo = target.Transmitter.ReceiverNo;
					}
					else
					{
						nodParam.Transmitter.ReceiverNo = target.Receiver.ReceiverNo;
					}
				}

				//追加先のNODEに複製したNODEを追加
				target.Nodes.Add(nodClone);
				//追加したNODEを選択する
				tv.SelectedNode = (TreeNode)nodClone;
				//追加したNODEを展開
				tv.SelectedNode.ExpandAll();
				//追加したNODEが見えるようにスクロール
				tv.SelectedNode.EnsureVisible();

				// Refreshes menu item 2 for the newly selected node.
				IsComTextRelay((ExTreeNode)tv.SelectedNode);

				treeNetwork.EndUpdate();
			}
			catch (Exception err)
			{
				m_debug.DebugLog(MethodBase.GetCurrentMethod().Name, err);
			}

		}

		/// <summary>childがparentの子孫かどうかを判断する</summary>
		private static bool IsChildNode(ExTreeNode parent, ExTreeNode child)
		{
			//直接の親なら
			if (child.Parent == parent)
				return true;

			// Walks up one parent per call. For A > B > C, IsChildNode(A, C) checks C's parent B,
			// then B's parent A, and returns true; reaching a node with no parent gives false.
			return (child.Parent != null) && IsChildNode(parent, (ExTreeNode)child.Parent);
		}

		/// <summary>子の有無でコンテキストメニューの種別変更を切り替える関数</summary>
		private void IsTransmitter(ExTreeNode _nod)
		{
			// Same rule as IsComTextRelay: the relay or terminal conversion (item 2) needs at
			// least one child.
			if (_nod.Nodes.Count <= 0)
			{
				cmsTransmitterMenu.Items[2].Enabled = false;
			}
			else
			{
				cmsTransmitterMenu.Items[2].Enabled = true;
			}
		}

		/// <summary>NODEに保持された送信器データを見て、終端ならコンテキストメニューの先頭項目を有効にする</summary>
		private void IsTransmitterSetting(ExTreeNode _nod)
		{
			if (_nod.Transmitter.Terminal)
			{
				cmsTransmitterMenu.Items[0].Enabled = true;

			}
			else
			{
				cmsTransmitterMenu.Items[0].Enabled = false;
			}
		}

		/// <summary>子の有無でコンテキストメニューの種別変更を切り替える関数</summary>
		private void IsComTextRelay(ExTreeNode _nod)
		{
			if (_nod.Nodes.Count <= 0)
			{
				cmsTransmitterMenu.Items[2].Enabled = false;
			}
			else
			{
				cmsTransmitterMenu.Items[2].Enabled = true;
			}
		}

		/// <summary>引数の送信器とリストへ登録済みの送信器のIDを比較し返却<br>true:OK　false:NG</summary>
		public bool IsUnRegIDCheck(TransmitterData listtransmitter)
		{
			// Returns true when no list item carries this transmitter ID, and false at the first
			// match.
			bool unregistered = true;

			for (int i = 0; i < lstRooting.Items.Count; i++)
			{
				ExListViewItem item = (ExListViewItem)lstRooting.Items[i];
				if (item.Terminal.Transmitter.ID == listtransmitter.ID)
				{
					unregistered = false;
					break;
				}
			}
			return unregistered;
		}

		/// <summary>
		/// 移動先の受信器に移動元の送信器を追加できるかチェックする
		/// </summary>
		/// <param name="terminal">移動先のノード</param>
		/// <param name="nodsource">移動するノード</param>
		/// <param name="isUnreg">未登録リストからの追加かどうか</param>
		/// <returns>true:OK　false:NG</returns>
		public bool IsRootIDCheck(ExTreeNode terminal, ExTreeNode nodsource, bool isUnreg)
		{
			// nod holds the moving node plus everything GetAllNodes gathers below it, so every ID
			// that would arrive is checked.
			ExTreeNode tmp = terminal;
			ArrayList nod = m_data.GetAllNodes(nodsource.Nodes);
			nod.Add(nodsource);

			// Climbs from the target to its receiver; a target with no receiver above it leaves
			// the loop at the root and is accepted.
			while (tmp != null)
			{
				//受信器まで親を辿る
				if (tmp.ImageIndex == TerminalKind.RECEIVER)
				{
					// A disconnected receiver accepts nothing. A different receiver that already
					// holds 60 or more nodes (GetNodeCount(true) counts all levels) is full. A
					// move within the same receiver from the tree is always allowed, because its
					// IDs are already there.
					if (tmp.Receiver.IsConn == false)
					{
						return false;
					}
					else if (tmp.Receiver.ReceiverNo != nodsource.Transmitter.ReceiverNo && tmp.GetNodeCount(true) >= 60)
					{
						return false;
					}
					else if (!isUnreg && tmp.Receiver.ReceiverNo == nodsource.Transmitter.ReceiverNo)
					{
						//同じ受信器内での移動は常にOK
						return true;
					}
					else
					{
						// Otherwise every arriving ID is compared with every ID under the
						// receiver, and one match refuses the drop; for example, dropping ID 1A on
						// a receiver that already holds 1A fails.
						ArrayList TargetNod = m_data.GetAllNodes(tmp.Nodes);

						for (int i = 0; i < nod.Count; i++)
						{
							ExTreeNode nodOld = (ExTreeNode)nod[i];
							for (int j = 0; j < TargetNod.Count; j++)
							{
								ExTreeNode nodTarget = (ExTreeNode)TargetNod[j];
								//同じIDの送信器が既に移動先にあればNG
								if (nodTarget.Transmitter.ID == nodOld.Transmitter.ID)
								{
									return false;
								}
							}
						}
						// No duplicate was found, so the loop ends and the drop is accepted.
						break;
					}
				}
				else
				{
					tmp = (ExTreeNode)tmp.Parent;
				}
			}
			return true;
		}

		/// <summary>登録されていない送信器表示用リストに送信器を表示する関数</summary>
		private bool DrawList(ExTreeNode[] notransmitter)
		{
			// Rebuilds the list from scratch. The item key is the hex ID, and the text is the
			// name, or "ID:" plus the hex ID when the name is empty; for example, ID 255 with no
			// name shows "ID:FF".
			lstRooting.Items.Clear();
			lstRooting.View = View.LargeIcon;
			for (int i = 0; i < notransmitter.Length; i++)
			{
				if (notransmitter[i] != null)
				{
					ExListViewItem lv = new ExListViewItem();
					lv.Terminal = notransmitter[i];
					lv.Name = notransmitter[i].Transmitter.ID.ToString("X");
					if (notransmitter[i].Transmitter.Name != string.Empty)
					{
						lv.Text = notransmitter[i].Transmitter.Name;
					}
					else
					{
						lv.Text = "ID:" + notransmitter[i].Transmitter.ID.ToString("X");
					}

					lv.ImageIndex = TerminalKind.TRANSMITTER;//selectedimageindex
					lv.StateImageIndex = TerminalKind.TRANSMITTER;//imageindex
					lstRooting.Items.Add(lv);
				}
			}
			return true;
		}

		/// <summary>無線経路ツリーの一部を処理するアイコン表示関数</summary>
		private void TreeDrawIcon(DrawTreeNodeEventArgs e)
		{
			// The icon area is 47 pixels wide and sits left of the node box, with imageoffsetY
			// subtracted from the 47 in the X coordinate: -1 for the PC gives X - 48, 0 for
			// receivers gives X - 47, and 2 for transmitters gives X - 45.
			int m_left = 47;
			int imageoffsetY = 0;

			Icon imgIcon;

			ExTreeNode nod = (ExTreeNode)e.Node;

			System.Drawing.Rectangle imgRect;

			if (nod.ImageIndex == TerminalKind.PC)
			{
				imgIcon = Resources.icon_PC;

				imageoffsetY = -1;
			}
			else if (e.Node.ImageIndex == TerminalKind.RECEIVER)
			{
				// A receiver shows the fault icon when any of the listed Flag values is set or
				// when it is not connected.
				if(nod.Receiver.Flag.IsFlashError ||
					nod.Receiver.Flag.IsEEpromAccsess || 
					nod.Receiver.Flag.IsBattery || 
					nod.Receiver.Flag.IsAlarmMail || 
					nod.Receiver.Flag.IsOtherHardwareError || 
					nod.Receiver.Flag.IsCRCError || 
					! nod.Receiver.IsConn)
				{

					imgIcon = Resources.icon_受_異常;
				}
				else
				{
					imgIcon = Resources.icon_受;
				}

				
			}
			else
			{
				// warningtype joins both channel warning strings, so it is non-empty when either
				// channel has one; relays choose among four icons from the warning and abnormal
				// strings.
				string warningtype = nod.Transmitter.Info.WarningTypeCH1 + nod.Transmitter.Info.WarningTypeCH2;
				string warningabnormal = nod.Transmitter.Info.WarningAbnormal;

				if (!nod.Transmitter.Terminal)
				{
					if (warningtype != string.Empty && warningabnormal != string.Empty)
					{
						imgIcon = Resources.icon_中_異常_警報;
					}
					else if (warningtype != string.Empty && warningabnormal == string.Empty)
					{
						imgIcon = Resources.icon_中_警報;
					}
					else if (warningtype == string.Empty && warningabnormal != string.Empty)
					{
						imgIcon = Resources.icon_中_異常;
					}
					else
					{
						imgIcon = Resources.icon_中;
					}
				}
				else
				{
					// Terminals choose among eight icons covering every combination of warning,
					// abnormal and IsLossLogData, but only while m_iswarningStart is true.
					if (m_iswarningStart)
					{
						if (warningtype == string.Empty && warningabnormal == string.Empty && nod.Transmitter.Status.IsLossLogData)
						{
							imgIcon = Resources.送赤;
						}
						else if (warningtype != string.Empty && warningabnormal != string.Empty && nod.Transmitter.Status.IsLossLogData)
						{
							imgIcon = Resources.送赤パト点機器;
						}
						else if (warningtype != string.Empty && warningabnormal == string.Empty && nod.Transmitter.Status.IsLossLogData)
						{
							imgIcon = Resources.送赤パト点;
						}
						else if (warningtype == string.Empty && warningabnormal != string.Empty && nod.Transmitter.Status.IsLossLogData)
						{
							imgIcon = Resources.送赤機器;
						}
						else if (warningtype != string.Empty && warningabnormal != string.Empty && !nod.Transmitter.Status.IsLossLogData)
						{
							imgIcon = Resources.送パト点機器;
						}
						else if (warningtype == string.Empty && warningabnormal != string.Empty && !nod.Transmitter.Status.IsLossLogData)
						{
							imgIcon = Resources.icon_送_異常;
						}
						else if (warningtype != string.Empty && warningabnormal == string.Empty && !nod.Transmitter.Status.IsLossLogData)
						{
							imgIcon = Resources.送パト点;
						}
						else
						{
							imgIcon = Resources.icon_送;
						}
					}
					else
					{
						imgIcon = Resources.icon_送;
					}
					imageoffsetY = 2;
				}
			}

			// The icon height is the node bounds minus 4, and its top is shifted down by OffsetY;
			// bounds at Y 100 with height 47 give a 43-pixel icon starting at Y 102.
			imgRect = new Rectangle(e.Node.Bounds.X - (m_left - imageoffsetY), e.Node.Bounds.Y + OffsetY, m_left, e.Node.Bounds.Height - 4);

			e.Graphics.DrawIcon(imgIcon, imgRect);

			// The icon is disposed as soon as it is drawn; the next paint reads Resources again.
			imgIcon.Dispose();
		}

		/// <summary>アイコン左側の電波・電源状態表示用関数</summary>
		private void TreeDrawInfo(DrawTreeNodeEventArgs e, int _lineleft)
		{
			ExTreeNode nod = (ExTreeNode)e.Node;
			Icon icnStatus;
			// Status icons are placed from _lineleft, the left end of the node's horizontal
			// connector as computed in TreeDrawLine.
			int ytmp = e.Bounds.Y;
			int heightTmp = e.Bounds.Height;
			if (nod.ImageIndex == TerminalKind.RECEIVER)
			{
				Pen pen = new Pen(Color.Black);
				pen.DashStyle = DashStyle.Solid;
				pen.Width = 2;
				// A disconnected receiver gets a red cross of two 2-pixel lines in a 17 by 15 area
				// that starts 5 pixels right of the connector's left end.
				if (nod.Receiver.IsConn == false)
				{
					icnStatus = Resources.icon_アンテナ_バツ;
					pen.Color = Color.Red;
					e.Graphics.DrawLine(pen, _lineleft + 5, ytmp + OffsetY + 3, _lineleft + 22, ytmp + OffsetY + 18);
					e.Graphics.DrawLine(pen, _lineleft + 22, ytmp + OffsetY + 3, _lineleft + 5, ytmp + OffsetY + 18);
				}
			}
			else if (nod.ImageIndex == TerminalKind.TRANSMITTER)
			{
				Pen pen = new Pen(Color.Black);
				pen.DashStyle = DashStyle.Solid;
				pen.Width = 2;
				//Denpa 
				Icon DenpaIcon;
				Icon PowerIcon;
				short density = nod.Transmitter.Info.Denpa;
				// Denpa 0 shows the crossed antenna and 1 to 4 show the four strength levels; any
				// other value draws nothing.
				switch(density)
				{
					case 0:
						DenpaIcon = Resources.icon_アンテナ_バツ;
						break;
					case 1:
						DenpaIcon = Resources.icon_アンテナ_0;
						break;
					case 2:
						DenpaIcon = Resources.icon_アンテナ_1;
						break;
					case 3:
						DenpaIcon = Resources.icon_アンテナ_2;
						break;
					case 4:
						DenpaIcon = Resources.icon_アンテナ_3;
						break;
					default:
						DenpaIcon = null;
						break;

				}
				//Denpa描画
				if (DenpaIcon != null)
				{
					System.Drawing.Rectangle DenpaRect 
						= new Rectangle(_lineleft + 2, ytmp + OffsetY , 28, 22);
					e.Graphics.DrawIcon(DenpaIcon ,DenpaRect);
					DenpaIcon.Dispose();
				}

				//電源／電池
				if (nod.Transmitter.Info.IsACConn == true)
				{
					// Mains power overrides the battery level. Otherwise, battery 0 to 4 picks an
					// icon from empty to full, 14 or 15 picks the crossed AC icon, and any other
					// value draws nothing.
					PowerIcon = Resources.icon_AC電源;
				}
				else
				{
					short ibattery = nod.Transmitter.Info.Battery;
					switch (ibattery)
					{
						case 0://電池残量なし（電波強度0なら表示しない）
							// An empty battery with Denpa 0 draws no power icon, leaving only the
							// crossed antenna.
							if (nod.Transmitter.Info.Denpa == 0)
							{
								PowerIcon = null;
							}
							else
							{
								PowerIcon = Resources.電池X;
							}
						break;
						case 1://電池残量少
							PowerIcon = Resources.電池0;
							break;
						case 2:
							PowerIcon = Resources.電池1;
							break;
						case 3:
							PowerIcon = Resources.電池2;
							break;
						case 4://電池残量多
							PowerIcon = Resources.電池3;
							break;
						case 14:
						case 15:
							PowerIcon = Resources.icon_AC電源_バツ;
							break;
						default:
							PowerIcon = null;
							break;
					}
				}
				//Power描画
				if (PowerIcon != null)
				{
					// The power icon is placed from the node bounds rather than from _lineleft, 69
					// pixels left of the box and 24 + OffsetY below its top, in a 24 by 19 area.
					System.Drawing.Rectangle PowerRect
						= new Rectangle(e.Node.Bounds.X - 69, e.Node.Bounds.Y + 24 + OffsetY, 24, 19);
					e.Graphics.DrawIcon(PowerIcon, PowerRect);
					PowerIcon.Dispose();
				}
			}

		}

		/// <summary>無線経路を描画する（NODEのTagにセットされた名称を表記）<br>（選択中のNODEは強調表示する）</summary>
		private void TreeDrawNode(DrawTreeNodeEventArgs e)
		{
			Pen pen = new Pen(Color.Black);
			Color fillColor = Color.Black;
			Brush fillBrush;
			Font drawFont = treeNetwork.Font;
			Brush textBrush = Brushes.Black;

			//ノードのサイズを取得する
			Rectangle brushRect = e.Node.Bounds;
			string version = string.Empty;


			try
			{
				//位置とサイズを調整
				brushRect.Y += OffsetY;
				brushRect.Width = brushRect.Width;
				// The box is 3 pixels shorter than the node bounds and starts OffsetY lower, which
				// leaves a gap between rows.
				brushRect.Height = brushRect.Height - 3;

				if(e.Node.ImageIndex == TerminalKind.RECEIVER)
				{
					ExTreeNode nod = (ExTreeNode)e.Node;

					if (nod.Receiver.Version > 0)
					{

						// The high byte is printed before the dot and the low byte after it with
						// two digits: Version 0x0203 prints "2.03" and 0x010A prints "1.10". A
						// Version of 0 or less prints nothing.
						int under = ((nod.Receiver.Version >> 8) & 0xFF);
						int upper = (nod.Receiver.Version & 0xFF);

						version = under.ToString() + "." + upper.ToString("00");
					}
				}
				// A selected node gets the highlight fill, white text and a dotted frame; other
				// nodes are filled according to their kind.
				if ((e.State & TreeNodeStates.Selected) != 0)
				{
					fillBrush = new SolidBrush(SystemColors.Highlight);
					e.Graphics.FillRectangle(fillBrush, brushRect);

					fillColor = Color.White;
					pen.DashStyle = DashStyle.Dot;
					textBrush = Brushes.White;
					//点線で枠を描く
					e.Graphics.DrawRectangle(pen, brushRect);
				}
				else
				{
					if (e.Node.ImageIndex == TerminalKind.PC)
					{
						fillBrush = Brushes.CornflowerBlue;
					}
					else if (e.Node.ImageIndex == TerminalKind.RECEIVER)
					{
						ExTreeNode nod = (ExTreeNode)e.Node;
						// Connected receivers are orange and disconnected ones grey. A changed
						// route gives a red 2-pixel frame, and transmitters get one too when their
						// receiver's route has changed.
						if (nod.Receiver.IsConn)
						{
							fillBrush = Brushes.DarkOrange;
							if(nod.Receiver.IsRootChange)
							{
								pen.Color = Color.Red;
								pen.Width = 2;
							}
						}
						else
						{
							fillBrush = Brushes.LightGray;
						}
					}
					else
					{
						ExTreeNode nod = (ExTreeNode)(e.Node);
						// Transmitter boxes take their group's colour through GroupColor.
						fillBrush = new SolidBrush(GroupColor(nod));
						if (GetReceiverNode(nod).Receiver.IsRootChange)
						{
							pen.Width = 2;
							pen.Color = Color.Red;
						}
					}

					e.Graphics.FillRectangle(fillBrush, brushRect);
					e.Graphics.DrawRectangle(pen, brushRect);
				}

				//タグには「ID\n名称」の文字列が格納されている
				clsDrawGraphic Graphic = new clsDrawGraphic();
				// The Tag holds "ID\nname", with the node text as a fallback. Each line is drawn
				// with an ID or name label, except on the PC node, where the lines are centred
				// without labels.
				string[] con_tags = ((e.Node.Tag == null) ? e.Node.Text : (string)e.Node.Tag).Split(new char[] { '\n' });

				for (short i = 0; i < con_tags.Length; i++)
				{
					int pos_x;
					int pos_y;
					clsDrawGraphic.WidthAlign widthType;
					string name = string.Empty;

					if(e.Node.ImageIndex != TerminalKind.PC)
					{
						pos_x = brushRect.Y + (brushRect.Height / 2 - 7) * i;
						pos_y = brushRect.Height / 2 + (brushRect.Height / 2 - 7) * i;

						widthType = clsDrawGraphic.WidthAlign.Left;
						
						if (i == 0)
						{
							name = "ＩＤ：";
						}
						else
						{
							name = "名称：";
						}

					}
					else
					{
						pos_x = brushRect.Y;
						pos_y = brushRect.Height;
						widthType = clsDrawGraphic.WidthAlign.Center;
					}

						Graphic.DrawAlignString(e.Graphics, name + con_tags[i],
					brushRect.X, pos_x,
					brushRect.Width, pos_y, drawFont, textBrush,
					widthType, clsDrawGraphic.HeightAlign.Center);

					// The receiver version is drawn right-aligned on the first line, beside the
					// ID.
					if (i == 0 && version != string.Empty)
					{
						widthType = clsDrawGraphic.WidthAlign.Right;

						Graphic.DrawAlignString(e.Graphics, "ver" + version,
						brushRect.X, pos_x,
						brushRect.Width, pos_y, drawFont, textBrush,
						widthType, clsDrawGraphic.HeightAlign.Center);
					}
				}

				if (e.Node.ImageIndex != TerminalKind.PC)
				{
					pen.DashStyle = DashStyle.Solid;
					// A solid line across the middle of the box separates the ID line from the
					// name line.
					float middle = brushRect.Y + (brushRect.Height / 2);
					e.Graphics.DrawLine(pen, brushRect.Left, middle, brushRect.Right - 2, middle);
				}
			}
			catch (Exception err)
			{
				m_debug.DebugLog(MethodBase.GetCurrentMethod().Name,err);
			}
		}

		/// <summary>ノードを縦方向、横方向から接続するための線描画関数</summary>
		private void TreeDrawLine(System.Windows.Forms.DrawTreeNodeEventArgs e, int drawwidth)
		{

			//描画するツリーアイテムの左上座標Ｘ、Ｙ
			int x = e.Bounds.X;
			int y = e.Bounds.Y + OffsetY;
			int height = e.Bounds.Height;

			//ノードの位置とサイズ
			int xLoc = e.Node.Bounds.X;
			int yLoc = e.Node.Bounds.Y;
			int Nodeheight = e.Node.Bounds.Height;
			int Nodewidth = e.Node.Bounds.Width;

			// m_linelength is computed only while painting the first root node and is then reused
			// for every node, so it stays 0 until that node has been drawn once. For example, root
			// X 120, row X 0 and width 47 give (120 - 0 - 47) / 2 = 36, and m_lineleft = 120 - 36
			// - 47 = 37.
			int m_lineleft = 0;

			// RootNodeなら
			if ((e.Node.Level == 0) && (e.Node.Index == 0))
			{
				//線の長さは変数に入っているNODEの位置 - 描画するツリーアイテムの左上Ｘ
				m_linelength = xLoc - x;
				//線の長さは-描画する四角形の幅（47）
				m_linelength -= drawwidth;
				//線の長さは/2
				m_linelength /= 2;
			}

			//線の左側の位置は-線の長さ-drawwidth	ｘ
			m_lineleft = xLoc - m_linelength;
			m_lineleft -= drawwidth;

			TreeDrawInfo(e, m_lineleft);

			Pen pen = new Pen(Color.Black);
			pen.DashStyle = DashStyle.Solid;

			// Transmitter links are black at 2.5 pixels, or red at 3 when their receiver has
			// IsRootChange set and IsRegDuring clear; other links are navy at 3.
			if (e.Node.SelectedImageIndex == TerminalKind.TRANSMITTER)
			{
				pen.Color = Color.Black;
				pen.Width = 2.5F;
				ExTreeNode nodAddress = (ExTreeNode)e.Node;
				ExTreeNode nodRoot = GetReceiverNode(nodAddress);
				if(!nodRoot.Receiver.IsRegDuring && nodRoot.Receiver.IsRootChange)
				{
					pen.Width = 3;
					pen.Color = Color.Red;
				}
			}
			else
			{
				pen.Color = Color.Navy;
				pen.Width = 3.0F;

			}

			//横線の描画
			e.Graphics.DrawLine(pen, m_lineleft, y + (height / 2), (m_lineleft + m_linelength) + 2, y + (height / 2));

			//自身のノードが表示されていない場合縦線を引く
			if (e.Node.IsVisible == false && e.Node.PrevNode != null)
			{
				// For a node that is not currently visible, the vertical run from its previous
				// sibling is drawn as well.
				e.Graphics.DrawLine(pen, m_lineleft, e.Node.PrevNode.Bounds.Bottom, m_lineleft, y + (height / 2));
			}

			// Errors while drawing the vertical lines are swallowed, so the expander box below is
			// still drawn.
			try
			{
				if (e.Node.PrevNode != null)
				{
					//兄ノードから自分までの縦線
					e.Graphics.DrawLine(pen, m_lineleft, e.Node.PrevNode.Bounds.Bottom, m_lineleft, y + (height / 2) + OffsetY);
				}
				if (e.Node.Parent != null)
				{
					//親がいる場合の縦線
					e.Graphics.DrawLine(pen, m_lineleft, y, m_lineleft, y + (height / 2) + OffsetY);
				}
				if (e.Node.NextNode != null)
				{
					//自分から弟ノードまでの縦線
					e.Graphics.DrawLine(pen, m_lineleft, y + (height / 2), m_lineleft, e.Node.NextNode.Bounds.Top);
				}

				//祖先ノードの縦線を引く
				int ALineWidth = m_linelength + drawwidth;
				// Each ancestor that has a later sibling needs its vertical line continued through
				// this row, at the ancestor's X minus the line length and icon width; the pen
				// colour follows that sibling's kind.
				for (TreeNode tnParent = e.Node.Parent; tnParent != null; tnParent = tnParent.Parent)
				{
					if (tnParent.NextNode != null)
					{
						if (tnParent.NextNode.SelectedImageIndex == TerminalKind.TRANSMITTER)
						{
							pen.Color = Color.Black;
							pen.Width = 2.5f;
							ExTreeNode nodCurrent = (ExTreeNode)e.Node;
							if (GetReceiverNode(nodCurrent).Receiver.IsRootChange)
							{
								pen.Width = 3;
								pen.Color = Color.Red;
							}
						}
						else
						{
							pen.Color = Color.Navy;
							pen.Width = 3.0f;
						}
						e.Graphics.DrawLine(pen, tnParent.Bounds.X - ALineWidth, y - OffsetY,
						tnParent.Bounds.X - ALineWidth, y + height);
					}
				}
			}
			catch
			{

			}

			//子を持つ場合、展開状態に応じて＋／－ボックスを描画
			if (e.Node.Nodes.Count > Define.INT_DEFAULT)
			{
				// The expander image is centred on the connector's left end and vertically within
				// the row.
				if (!e.Node.IsExpanded)
				{
					e.Graphics.DrawImage(Resources.plusbox, m_lineleft - (Resources.plusbox.Width / 2) + 2, (y + ((height - Resources.plusbox.Height) / 2)));
				}
				else
				{
					e.Graphics.DrawImage(Resources.minusbox, m_lineleft - (Resources.minusbox.Width / 2) + 2, (y + ((height - Resources.minusbox.Height) / 2)));
				}
			}
		}

		/// <summary>文字列描画サイズを取得する</summary>
		private Rectangle NodeBounds(TreeNode node, int offsetx, int width)
		{
			// Shifts the node bounds right by offsetx and widens them by width on each side, so a
			// width of 10 makes the result 20 wider; a node with null text keeps its bounds.
			Font nodeFont = new Font("Helvetica", 8, FontStyle.Bold);

			// Set the node's bounds.
			Rectangle textSize;

			textSize = node.Bounds;

			if (node.Text != null)
			{
				textSize.Offset(offsetx, 0);
				textSize = Rectangle.Inflate(textSize, width, 0);
			}

			return textSize;
		}

		/// <summary>送信器が属するグループの色を返す</summary>
		private Color GroupColor(ExTreeNode _terminal)
		{
			// GroupNo must be between 1 and the group count, with group 1 reading Group[0].
			return m_data.Group[_terminal.Transmitter.GroupNo - 1].GroupColor;
		}

		/// <summary>親を辿って受信器NODEを返すための関数</summary>
		private ExTreeNode GetReceiverNode(ExTreeNode nod)
		{

			// Walks from the node itself up to the first receiver, so a receiver passed in is
			// returned unchanged. If there is none above, a new empty node is returned, so the
			// result is never null.
			ExTreeNode parent = nod;

			while (parent != null)
			{
				if (parent != null)
				{
					//該当の受信器NODEが見つかったら、
					if (parent.ImageIndex == TerminalKind.RECEIVER)
					{
						break;
					}
				}
				parent = (ExTreeNode)parent.Parent;
			}

			//受信器NODEが見つからなかったら新規NODEを返す
			if (parent == null)
			{
				parent = new ExTreeNode();
			}

			return parent;
		}

		/// <summary>無線経路をツリービュー上に作図する関数</summary>
		public void RootingTreeView()
		{
			try
			{
				// Rebuilds the view: the list first, then the tree is cleared and the stored PC
				// node is added back with its subtree, drawn by this class at 47 pixels per row.
				DrawList(m_nodNoneTransmitter);

				treeNetwork.BeginUpdate();

				//ツリービューの状態を初期化
				treeNetwork.Nodes.Clear();
				//ルートの親ノードを追加
				treeNetwork.Nodes.Add((ExTreeNode)m_nodPC);

				//各ノードをオーナー描画にする
				treeNetwork.DrawMode = TreeViewDrawMode.OwnerDrawAll;
				//ノードの高さを設定
				treeNetwork.ItemHeight = 47;
				//image listのアイコンがツリー上に乗るようになる
				treeNetwork.ImageList = imgList;
				//ルートの全ての子ノードを展開
				treeNetwork.TopNode.ExpandAll();

				treeNetwork.Select();

				treeNetwork.EndUpdate();
			}
			catch (Exception e)
			{
				m_debug.DebugLog(MethodBase.GetCurrentMethod().Name, e);
			}
		}

		/// <summary>登録されていない送信器表示用リストの初期化</summary>
		public bool ListViewAdd(ExTreeNode[] notransmitter)
		{
			// Uses the same list-building rule as DrawList and returns true in every case.
			lstRooting.Items.Clear();
			lstRooting.View = View.LargeIcon;
			for (int i = 0; i < notransmitter.Length; i++)
			{
				if (notransmitter[i] != null)
				{
					ExListViewItem lv = new ExListViewItem();
					lv.Terminal = notransmitter[i];
					lv.Name = notransmitter[i].Transmitter.ID.ToString("X");
					if (notransmitter[i].Transmitter.Name != string.Empty)
					{
						lv.Text = notransmitter[i].Transmitter.Name;
					}
					else
					{
						lv.Text = "ID:" + notransmitter[i].Transmitter.ID.ToString("X");
					}

					lv.ImageIndex = TerminalKind.TRANSMITTER;
					lv.StateImageIndex = TerminalKind.TRANSMITTER;
					lstRooting.Items.Add(lv);
				}
			}
			return true;
		}

		/// <summary>未登録送信器表示用リストから無線経路作成ツリーへ送信機を追加する関数</summary>
		public void ListToNodeAdd(ExTreeView tv, ExListViewItem list, ExTreeNode target)
		{
			// The receiver number is put on the list item's own node before cloning, so the clone
			// added to the tree carries it.
			treeNetwork.SuspendLayout();
			//親から子へ受信器№表示を変更
			if (target.ImageIndex == TerminalKind.RECEIVER)
			{
				list.Terminal.Transmitter.ReceiverNo = target.Receiver.ReceiverNo;
			}
			else
			{
				list.Terminal.Transmitter.ReceiverNo = target.Transmitter.ReceiverNo;
			}

			// A clone is added to the tree, and that clone is what gets selected next.
			ExTreeNode nodClone = (ExTreeNode)list.Terminal.Clone();
			target.Nodes.Add(nodClone);
			treeNetwork.ResumeLayout(false);

			target.Expand();
			tv.SelectedNode = nodClone;
			ExTreeNode nodCurrent = (ExTreeNode)tv.SelectedNode;
			// A transmitter added from the list always starts as a terminal.
			nodCurrent.Transmitter.Terminal = true;
			IsComTextRelay(nodCurrent);
		}

		/// <summary>引数の受信器NODEを未接続にしてツリーから削除する</summary>
		public void DeleteReceiverNode(ExTreeNode _nod)
		{
			// Only a node that has a parent is touched, and it is marked disconnected before it
			// leaves the tree.
			if (_nod.Parent != null)
			{
				_nod.Receiver.IsConn = false;
				_nod.Remove();
			}
		}
		
		/// <summary>引数の送信器NODEをツリーから削除<br>親が送信器で子がなくなる場合は、親を終端に変更する</summary>
		public void DeleteTransmitterNode(ExTreeNode _nod)
		{
			if (_nod.Parent != null)
			{
				// When the only child of a transmitter leaves, that transmitter becomes a
				// terminal; receivers, and parents that still have other children, are left as
				// they are.
				if (_nod.Parent.Nodes.Count <= 1 && _nod.Parent.SelectedImageIndex == TerminalKind.TRANSMITTER)
				{
					ExTreeNode nodParent = (ExTreeNode)_nod.Parent;
					nodParent.Transmitter.Terminal = true;
				}

				_nod.Remove();
			}
		}

		/// <summary>送信器とその子孫を未登録リストへ追加する関数<br>追加した送信器は操作履歴に残す</summary>
		public void AddNoRegList(ListView _lv, ExTreeNode _nod)
		{
			ExListViewItem item = new ExListViewItem();

			// The Tag is expected as an ID line followed by a name line, read through
			// Define.INT_DEFAULT and Define.INT_ONE.
			string[] parts = _nod.Tag.ToString().Split(new char[] { '\n' });

			//リストに追加する送信器は終端にする
			_nod.Transmitter.Terminal = true;

			string setTranData = string.Empty;
			// The node itself is listed as a clone without children, but only if its ID is not
			// listed yet and the list has fewer than 100 items.
			if (IsUnRegIDCheck(_nod.Transmitter))
			{
				if (_lv.Items.Count >= 100)
				{
					return;
				}
				item.Name = parts[Define.INT_DEFAULT];
				if (parts[Define.INT_ONE] != string.Empty)
				{
					item.Text = parts[Define.INT_ONE];
				}
				else
				{
					item.Text = "ID:" + parts[Define.INT_DEFAULT];
				}
				item.Terminal = (ExTreeNode)_nod.Clone();
				item.Terminal.Nodes.Clear();
				item.ImageIndex = TerminalKind.TRANSMITTER;
				item.StateImageIndex = TerminalKind.TRANSMITTER;
				_lv.Items.Add(item);
				_lv.Items[item.Name].Selected = true;

				setTranData = "送信器ID：" + item.Terminal.Transmitter.ID.ToString("X").PadRight(8) + "　" + 
					"送信器名称：" + item.Terminal.Transmitter.Name + "\r\n";
			}

			// Descendants are listed as the nodes themselves, each turned into a terminal and
			// stripped of children; reaching 100 items returns here and also skips the history
			// entry.
			ArrayList ListNod = m_data.GetAllNodes(_nod.Nodes);

			for (int i = 0; i < ListNod.Count; i++)
			{
				if (_lv.Items.Count >= 100)
				{
					return;
				}
				item = new ExListViewItem();
				ExTreeNode nod = (ExTreeNode)ListNod[i];
				//リストに追加する送信器は終端にする
				nod.Transmitter.Terminal = true;
				string[] NOlist = nod.Tag.ToString().Split(new char[] { '\n' });

				item.Name = NOlist[Define.INT_DEFAULT];
				if (NOlist[Define.INT_ONE] != string.Empty)
				{
					item.Text = NOlist[Define.INT_ONE];
				}
				else
				{
					item.Text = "ID:" + NOlist[Define.INT_DEFAULT];
				}

				nod.Nodes.Clear();
				if (IsUnRegIDCheck(nod.Transmitter))
				{
					item.Terminal = nod;
					item.Terminal.Nodes.Clear();
					item.ImageIndex = TerminalKind.TRANSMITTER;
					item.StateImageIndex = TerminalKind.TRANSMITTER;
					_lv.Items.Add(item);

					setTranData += "送信器ID：" + item.Terminal.Transmitter.ID.ToString("X").PadRight(8) + "　" + 
						"送信器名称：" + item.Terminal.Transmitter.Name + "\r\n";
				}
			}

			// Clearing the children detaches the whole subtree from the node that left the tree.
			_nod.Nodes.Clear();

			// One history entry lists every transmitter added, one line per transmitter with its
			// hex ID padded to 8 characters followed by its name.
			if (setTranData != string.Empty)
			{
				m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName,
					"予備送信器", "予備送信器を追加", string.Empty,
					"[追加した送信器]\r\n" + setTranData);
			}
		}
		#endregion

		#region 収集中変更オペレーション
		/// <summary>
		/// Handlers receive the receiver whose route changed; OnChangeRooting has already set its
		/// IsRootChange before they run.
		/// </summary>
		public delegate void ReceiverEventHandler(
			   Object sender, ReceiverEventArgs e);

		/// <summary>無線経路が変更された際に発生するイベント</summary>
		public event ReceiverEventHandler ChangeRooting;

		///<summary>
		///無線経路を変更した受信器に変更フラグを立て、イベントを通知する関数
		///</summary>
		protected virtual void OnChangeRooting(ReceiverEventArgs e)
		{
			// The flag is set even when there is no subscriber; it suppresses later confirmations
			// for this receiver and turns its drawing red.
			e.Receiver.IsRootChange = true;
			if (ChangeRooting != null)
			{
				ChangeRooting(this, e);
			}
		}
	
		/// <summary>無線経路変更関数-1<br>移動元と移動先の受信器について変更を確認し、バックアップを取る</summary>
		/// <returns>true:変更する　false:変更しない</returns>
		public bool IsChangeRooting(ExTreeNode sorce, ExTreeNode target)
		{
			ExTreeNode[] ParentNod = new ExTreeNode[2];
			ParentNod[0] = GetReceiverNode(sorce);
			ParentNod[1] = GetReceiverNode(target);

			// When both receivers are already marked changed, no question is asked and no new
			// backup is taken.
			if (ParentNod[Define.INT_DEFAULT].Receiver.IsRootChange &&
				ParentNod[Define.INT_ONE].Receiver.IsRootChange)
			{
				return true;
			}
			else
			{
				//確認ダイヤログ
				System.Windows.Forms.DialogResult ret
					= MessageBox.Show("無線経路を変更しますがよろしいですか？\r\n変更後、無線経路を保存してください。",
					"無線経路変更確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

				if (System.Windows.Forms.DialogResult.OK == ret)
				{
					if (m_isautoLogging)
					{
						ret =MessageBox.Show("無線経路を変更すると、収録データ自動収集がキャンセルされますがよろしいですか？",
						"無線経路変更確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

						if (ret != System.Windows.Forms.DialogResult.OK)
						{
							return false;
						}
					}
					// Unmarked receivers are snapshotted into slot ReceiverNo - 1, so receiver 3
					// uses slot 2, and the event is raised for both. If source and target share a
					// receiver, the first pass marks it, so the second pass takes no second
					// snapshot but raises the event again.
					for (int i = 0; i < ParentNod.Length; i++)
					{
						if (!ParentNod[i].Receiver.IsRootChange)
						{
							m_nodReceiverBackUp[ParentNod[i].Receiver.ReceiverNo - 1]
								= (ExTreeNode)ParentNod[i].Clone();

							// InfoCopy replaces the data on the snapshot's nodes with Clone()
							// results taken from the live nodes.
							InfoCopy(m_nodReceiverBackUp[ParentNod[i].Receiver.ReceiverNo - 1],
								ParentNod[i]);
						}
						m_islogcancel = true;

						ReceiverEventArgs e = new ReceiverEventArgs();
						e.Receiver = ParentNod[i].Receiver;
						OnChangeRooting(e);
					}
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>無線経路変更関数-2<br>引数のNODEが属する受信器について変更を確認し、バックアップを取る</summary>
		public bool IsChangeRooting(ExTreeNode _nod)
		{
			ExTreeNode nodParent = GetReceiverNode(_nod);

			// A receiver already marked changed is accepted without asking and keeps its first
			// snapshot.
			if (nodParent.Receiver.IsRootChange)
			{
				return true;
			}
			else
			{
				//確認ダイヤログ
				System.Windows.Forms.DialogResult ret
					= MessageBox.Show("無線経路を変更しますがよろしいですか？\r\n変更後、受信器コンテキストメニューの無線経路保存で保存してください。",
					"無線経路変更確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

				if (System.Windows.Forms.DialogResult.OK == ret)
				{
					if (m_isautoLogging)
					{
						ret = MessageBox.Show("無線経路を変更すると、収録データ自動収集がキャンセルされますがよろしいですか？",
						"無線経路変更確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

						if (ret != System.Windows.Forms.DialogResult.OK)
						{
							return false;
						}
					}
					// The snapshot slot is ReceiverNo - 1, so with the default array ReceiverNo
					// must be between 1 and 6.
					m_nodReceiverBackUp[nodParent.Receiver.ReceiverNo - 1]
						= (ExTreeNode)nodParent.Clone();
					InfoCopy(m_nodReceiverBackUp[nodParent.Receiver.ReceiverNo - 1], nodParent);
					m_islogcancel = true;

					ReceiverEventArgs e = new ReceiverEventArgs();
					e.Receiver = nodParent.Receiver;

					OnChangeRooting(e);

					return true;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>変更された受信器の無線経路をバックアップから元に戻す</summary>
		public void UndoReceiverSetting(ExTreeNode nodreceiver)
		{
			try
			{
				treeNetwork.BeginUpdate();

				// The receiver's current transmitter array is kept as a shallow array copy and
				// handed to the snapshot, so after the undo the data objects are those of the live
				// receiver while the node layout comes from the snapshot.
				TransmitterData[] transmitters = (TransmitterData[])nodreceiver.Receiver.Transmitter.Clone();

				//受信器の子NODEを空にする
				nodreceiver.Nodes.Clear();

				//バックアップの受信器に現在の送信器データを設定
				m_nodReceiverBackUp[nodreceiver.Receiver.ReceiverNo - 1].Receiver.Transmitter = transmitters;

				//バックアップの全NODEを取得
				ArrayList nod = m_data.GetAllNodes(m_nodReceiverBackUp[nodreceiver.Receiver.ReceiverNo - 1].Nodes);

				for (int i = 0; i < nod.Count; i++)
				{
					//バックアップした送信器NODE
					ExTreeNode nodParam = (ExTreeNode)nod[i];

					//対応する送信器データ
					TransmitterData trans = transmitters[nodParam.Transmitter.TerminalNo - 1];

					// Each snapshot node is matched to its data by TerminalNo, with 1 picking
					// transmitters[0]. The Tag is rebuilt as hex ID and name, and the data takes
					// back the snapshot's Info and Terminal state.
					nodParam.Tag = trans.ID.ToString("X") + "\n" + trans.Name;

					//送信器情報を取得
					trans.Info = nodParam.Transmitter.Info;

					trans.Terminal = nodParam.Transmitter.Terminal;
				}

				// The snapshot's top-level nodes are attached to the live receiver, bringing their
				// subtrees with them.
				foreach (ExTreeNode child in m_nodReceiverBackUp[nodreceiver.Receiver.ReceiverNo - 1].Nodes)
				{
					//バックアップの送信器を受信器へ戻す
					nodreceiver.Nodes.Add(child);
				}

				treeNetwork.EndUpdate();

				// List items drop any children their nodes still hold.
				for (int i = 0; i < lstRooting.Items.Count; i++)
				{
					((ExListViewItem)lstRooting.Items[i]).Terminal.Nodes.Clear();
				}


			}
			catch (Exception ex)
			{
				m_debug.DebugLog(MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>バックアップのNODEへ元のNODEの端末情報を複製する関数</summary>
		/// <param name="targetnode">複製先のNODE</param>
		/// <param name="sourcenode">複製元のNODE</param>
		private void InfoCopy(ExTreeNode targetnode, ExTreeNode sourcenode)
		{
			
			// Both lists are walked in step by index, which holds because IsChangeRooting builds
			// the target by cloning the source just before this call.
			ArrayList targetnod = m_data.GetAllNodes(targetnode.Nodes);
			ArrayList sourcenod = m_data.GetAllNodes(sourcenode.Nodes);

			for (int i = 0; i < targetnod.Count; i++)
			{
				ExTreeNode targetparam = targetnod[i] as ExTreeNode;
				ExTreeNode sourceparam = sourcenod[i] as ExTreeNode;

				//送信機の場合、情報移管
				if (targetparam.ImageIndex == TerminalKind.TRANSMITTER)
				{

					targetparam.Transmitter = sourceparam.Transmitter.Clone();
					//送信器情報移管
					targetparam.Transmitter.Info = sourceparam.Transmitter.Info.Clone();

					targetparam.Transmitter.Terminal = sourceparam.Transmitter.Terminal;
				}
				//受信機の場合、情報移管
				if (targetparam.ImageIndex == TerminalKind.RECEIVER)
				{
					targetparam.Receiver = sourceparam.Receiver.Clone();
					//受信器情報移管
					targetparam.Transmitter.Info = sourceparam.Transmitter.Info.Clone();
				}
			}
		}

		/// <summary>無線経路設定が完了した際に変更中フラグを解除し、色を元に戻す関数</summary>
		public void CompleteSetting()
		{
			// Clears the pending-change flag and returns both controls to their normal background
			// colours.
			m_islogcancel = false;
			//色を元に戻す
			treeNetwork.BackColor = SystemColors.Control;
			lstRooting.BackColor = SystemColors.ControlLight;

		}

		/// <summary>更新などが必要な際にツリーの再描画を促す関数</summary>
		public void TreeRefresh()
		{
			// Refresh repaints at once, running DrawNode again for every visible node with the
			// current flags and icons.
			treeNetwork.Refresh();
		}
		#endregion
	}

	#region 変更判定
	///<summary>
	///無線経路変更時の受信器取得用インスタンス定義クラス
	///</summary>
	public class ReceiverEventArgs : System.EventArgs
	{
		/// <summary>
		/// The receiver whose route was changed, as set by IsChangeRooting.
		/// </summary>
		public ReceiverData Receiver;
	}
	#endregion
}
