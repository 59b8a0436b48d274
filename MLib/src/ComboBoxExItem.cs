/*
 * Pairs a display text with an image index for one combo box entry. The constructors chain down to
 * the two-argument form. ToString returns the text, so any control that lists items through
 * ToString shows it.
 */
namespace MLib {
    public class ComboBoxExItem {
        #region フィールド
        /// <summary>テキスト</summary>
        private string _text;
        /// <summary>画像リストの添字</summary>
        private int _imageIndex;
        #endregion
        #region プロパティ
        /// <summary>テキスト</summary>
        public string Text {
            get { return _text; }
            set { _text = value; }
        }
        /// <summary>画像リストの添字</summary>
        public int ImageIndex {
            get { return _imageIndex; }
            set { _imageIndex = value; }
        }
        #endregion
        #region コンストラクタ
        /// <summary>
        /// Chains to an empty text and, through the next constructor, to image index -1.
        /// </summary>
        public ComboBoxExItem()
            : this("") {
        }

        public ComboBoxExItem(string text)
            : this(text, -1) {
        }

        public ComboBoxExItem(string text, int imageIndex) {
            _text = text;
            _imageIndex = imageIndex;
        }
        #endregion

        #region メソッド
        public override string ToString() {
            return _text;
        }
        #endregion
    }
}
