using System;
using System.Windows.Forms;

namespace MIROLIA
{
    /// <summary>
    /// 詳細画面フォーム
    /// Label_name	ソフト名が表示される
    /// Label_version	バージョンが表示される
    /// Button_OK	ボタン　OK 詳細画面を閉じる
    /// </summary>
    public partial class about : Form
    {
        #region コンストラクタ
        //コンストラクタ
        public about()
        {
            InitializeComponent();
            //アセンブリに書かれたソフト名とバージョンを表示する
            this.Label_name.Text = Application.ProductName;
            this.Label_version.Text = "Version " + Application.ProductVersion;
        }
        #endregion
    }
}
