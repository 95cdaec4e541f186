/*
 * Shows a modal confirmation dialog for a test in-app purchase and reports the user's choice to a
 * listener. CreatePurchaseMenu builds a hidden GameObject with this component and gives it the
 * product and listener. On the first OnGUI call the layout rects are computed, and every later GUI
 * pass draws the window through DoWindow. Pressing Cancel or Buy calls the matching listener
 * method and then closes the dialog, which destroys its GameObject.
 */
using RalneVan;
using RalneVan.Default;
using RalneVan.Default.IAP;
using RalneVan.IAP;
using UnityEngine;

internal class PurchaseMenu : MonoBehaviour {
    private const int WindowId = 142284;
    private const string WindowTitle = "Confirm Test In-App Purchase";
    
    private IProduct _product;
    private IPurchaseMenuListener _listener;

    private bool _closed = false;
    private bool _inited = false;

    private Rect _windowRect;
    private Rect _titleRect;
    private Rect _labelRect;
    private Rect _buyRect;
    private Rect _cancelRect;

	public void Start () {
        Log.D("Purchase menu started");
    }
	
	public void OnGUI() {
        // Layout is computed once, on the first GUI pass, so the window stays where the screen
        // size at that moment placed it.
        if(!_inited) {
            SetupRectAndStyle();
            _inited = true;
        }

        // Destroy takes effect only after the current frame, so this flag stops the window from
        // being drawn again before then.
        if(!_closed) {
            GUI.ModalWindow(WindowId, _windowRect, DoWindow, "", GuiHelper.WindowStyle);
        }
    }
    
    public static void CreatePurchaseMenu(IProduct product, IPurchaseMenuListener listener) {
        var go = new GameObject("net.ralnevan.PurchaseMenu");
        // HideAndDontSave keeps the object out of the hierarchy and out of scene saves, and scene
        // loads do not destroy it, so CloseWindow is what removes it.
        go.hideFlags = HideFlags.HideAndDontSave;
        
        var menu = go.AddComponent<PurchaseMenu>();
        menu.Init(product, listener);
    }

    private void Init(IProduct product, IPurchaseMenuListener listener) {
        _product = product;
        _listener = listener;
    }

    private void SetupRectAndStyle() {
       // The center must be set after width and height, because it places the rect from its
       // current size. On a 1920x1080 screen the window lands at x=800, y=440.
       _windowRect = new Rect() {
            width = 320,
            height = 200,
            center = new Vector2(Screen.width / 2f, Screen.height / 2f),
        };

        _titleRect = new Rect() {
            width = _windowRect.width,
            height = _windowRect.height,
        };
        
        _labelRect = new Rect() {
            width = _windowRect.width * 0.9f,
            height = _windowRect.height * 0.9f,
            center = new Vector2(_windowRect.width / 2, _windowRect.height / 2),
        };
        
        // Child rects use window-local coordinates. Each button is 156x48 at y=150, with Cancel at
        // x=2 and Buy at x=162.
        _cancelRect = new Rect() {
            width = _windowRect.width / 2 - 4,
            height = _windowRect.height / 4 - 2,
            x = 2,
            y = _windowRect.height * 3 / 4,
        };
        
        _buyRect = new Rect() {
            width = _windowRect.width / 2 - 4,
            height = _windowRect.height / 4 - 2,
            x = _windowRect.width / 2 + 2,
            y = _windowRect.height * 3 / 4,
        };
    }

    private void DoWindow(int windowId) {
        GUI.Label(_titleRect, WindowTitle, GuiHelper.TitleStyle);
        
        string text = string.Format("Do you want to buy one {0} for {1}?", _product.Title, _product.LocalPrice);
        GUI.Label(_labelRect, text, GuiHelper.LabelStyle);

        // The listener is notified before the dialog's object is destroyed.
        if(GUI.Button(_cancelRect, "Cancel", GuiHelper.ButtonStyle)) {
            _listener.PurchaseCancelled(_product);
            CloseWindow();
        }
        
        if(GUI.Button(_buyRect, "Buy", GuiHelper.ButtonStyle)) {
            _listener.PurchaseSucceeded(_product);
            CloseWindow();
        }
    }

    private void CloseWindow() {
        _closed = true;
        Destroy(gameObject);
    }
}
