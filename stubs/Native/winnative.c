/*
 * Stand-in for the Windows-only native calls of the editor (User32.dll and GDI32.dll) under Mono on
 * Linux. The assemblies that import them (LSGLEditor, OutlookBar) map "User32.dll" and "GDI32.dll"
 * onto this library through their <assembly>.dll.config files (Mono dllmap).
 *
 * DragDetect works as on Windows: with the left button held it waits until the pointer leaves the
 * drag rectangle around the starting point (true) or the button is released first (false). The
 * pointer is polled with XQueryPointer on an own X connection (libX11 loaded with dlopen).
 *
 * The GDI calls that draw drag images and the rubber band are plain stand-ins: device contexts and
 * bitmaps are real libgdiplus objects (so Graphics.FromHdc and Bitmap.GetHbitmap callers work),
 * but BitBlt copies nothing.
 */
#include <dlfcn.h>
#include <stdint.h>
#include <stdlib.h>
#include <unistd.h>

typedef int BOOL;
typedef struct { int32_t x; int32_t y; } POINT;

/* ---- User32: DragDetect --------------------------------------------------------------------- */

typedef void *(*XOpenDisplay_t)(const char *);
typedef unsigned long (*XDefaultRootWindow_t)(void *);
typedef int (*XQueryPointer_t)(void *, unsigned long, unsigned long *, unsigned long *, int *, int *,
                               int *, int *, unsigned int *);

#define BUTTON1_MASK (1 << 8)
/* SM_CXDRAG / SM_CYDRAG default of Windows: a 4 x 4 pixel rectangle centred on the start point. */
#define DRAG_SIZE 4

static void *s_display;
static XQueryPointer_t s_queryPointer;
static unsigned long s_root;

static int open_display(void)
{
	if (s_display)
		return 1;
	void *x11 = dlopen("libX11.so.6", RTLD_LAZY | RTLD_GLOBAL);
	if (!x11)
		return 0;
	XOpenDisplay_t openDisplay = (XOpenDisplay_t)dlsym(x11, "XOpenDisplay");
	XDefaultRootWindow_t defaultRoot = (XDefaultRootWindow_t)dlsym(x11, "XDefaultRootWindow");
	s_queryPointer = (XQueryPointer_t)dlsym(x11, "XQueryPointer");
	if (!openDisplay || !defaultRoot || !s_queryPointer)
		return 0;
	s_display = openDisplay(NULL);
	if (!s_display)
		return 0;
	s_root = defaultRoot(s_display);
	return 1;
}

static int query_pointer(int *x, int *y, unsigned int *mask)
{
	unsigned long rootRet, childRet;
	int winX, winY;
	return s_queryPointer(s_display, s_root, &rootRet, &childRet, x, y, &winX, &winY, mask);
}

BOOL DragDetect(void *hwnd, POINT pt)
{
	int startX, startY, x, y;
	unsigned int mask;
	(void)hwnd;
	(void)pt;
	if (!open_display() || !query_pointer(&startX, &startY, &mask))
		return 0;
	/* The rectangle is centred on where the pointer is when the call starts (screen coordinates). */
	for (;;) {
		if (!query_pointer(&x, &y, &mask))
			return 0;
		if (!(mask & BUTTON1_MASK))
			return 0;
		if (abs(x - startX) > DRAG_SIZE / 2 || abs(y - startY) > DRAG_SIZE / 2)
			return 1;
		usleep(10000);
	}
}

/* ---- GDI32: device contexts and bitmaps as libgdiplus objects --------------------------------- */

typedef int (*GdipCreateBitmapFromScan0_t)(int, int, int, int, void *, void **);
typedef int (*GdipGetImageGraphicsContext_t)(void *, void **);
typedef int (*GdipDeleteGraphics_t)(void *);
typedef int (*GdipDisposeImage_t)(void *);

#define PIXEL_FORMAT_32BPP_ARGB 0x26200A

static GdipCreateBitmapFromScan0_t s_createBitmap;
static GdipGetImageGraphicsContext_t s_getGraphics;
static GdipDeleteGraphics_t s_deleteGraphics;
static GdipDisposeImage_t s_disposeImage;

static int load_gdiplus(void)
{
	if (s_createBitmap)
		return 1;
	void *gdip = dlopen("libgdiplus.so.0", RTLD_LAZY | RTLD_GLOBAL);
	if (!gdip)
		gdip = dlopen("libgdiplus.so", RTLD_LAZY | RTLD_GLOBAL);
	if (!gdip)
		return 0;
	s_getGraphics = (GdipGetImageGraphicsContext_t)dlsym(gdip, "GdipGetImageGraphicsContext");
	s_deleteGraphics = (GdipDeleteGraphics_t)dlsym(gdip, "GdipDeleteGraphics");
	s_disposeImage = (GdipDisposeImage_t)dlsym(gdip, "GdipDisposeImage");
	s_createBitmap = (GdipCreateBitmapFromScan0_t)dlsym(gdip, "GdipCreateBitmapFromScan0");
	return s_createBitmap && s_getGraphics && s_deleteGraphics && s_disposeImage;
}

static void *create_bitmap(int width, int height)
{
	void *bitmap = NULL;
	if (!load_gdiplus())
		return NULL;
	s_createBitmap(width > 0 ? width : 1, height > 0 ? height : 1, 0, PIXEL_FORMAT_32BPP_ARGB, NULL,
	               &bitmap);
	return bitmap;
}

/* The device contexts made here: a graphics on a 1 x 1 scratch bitmap, which is what
 * Graphics.FromHdc expects under libgdiplus. */
struct dc {
	void *graphics;
	void *bitmap;
	struct dc *next;
};
static struct dc *s_dcs;

static void *create_dc(void)
{
	struct dc *dc = calloc(1, sizeof(struct dc));
	if (!dc)
		return NULL;
	dc->bitmap = create_bitmap(1, 1);
	if (!dc->bitmap || s_getGraphics(dc->bitmap, &dc->graphics) != 0) {
		if (dc->bitmap)
			s_disposeImage(dc->bitmap);
		free(dc);
		return NULL;
	}
	dc->next = s_dcs;
	s_dcs = dc;
	return dc->graphics;
}

void *CreateDC(const char *driver, const char *device, const char *output, void *init)
{
	(void)driver;
	(void)device;
	(void)output;
	(void)init;
	return create_dc();
}

void *CreateCompatibleDC(void *hdc)
{
	(void)hdc;
	return create_dc();
}

void *CreateCompatibleBitmap(void *hdc, int width, int height)
{
	(void)hdc;
	return create_bitmap(width, height);
}

void *SelectObject(void *hdc, void *obj)
{
	(void)hdc;
	(void)obj;
	return NULL;
}

BOOL BitBlt(void *hdcDest, int x, int y, int width, int height, void *hdcSrc, int xSrc, int ySrc,
            uint32_t rop)
{
	(void)hdcDest;
	(void)x;
	(void)y;
	(void)width;
	(void)height;
	(void)hdcSrc;
	(void)xSrc;
	(void)ySrc;
	(void)rop;
	return 1;
}

/* Only device contexts made by this library are deleted; others are left alone. */
BOOL DeleteDC(void *hdc)
{
	struct dc **link;
	for (link = &s_dcs; *link; link = &(*link)->next) {
		struct dc *dc = *link;
		if (dc->graphics == hdc) {
			*link = dc->next;
			s_deleteGraphics(dc->graphics);
			s_disposeImage(dc->bitmap);
			free(dc);
			return 1;
		}
	}
	return 0;
}

/* The callers delete bitmaps only: those of CreateCompatibleBitmap and Bitmap.GetHbitmap, both
 * libgdiplus images. */
BOOL DeleteObject(void *obj)
{
	if (!obj || !load_gdiplus())
		return 0;
	return s_disposeImage(obj) == 0;
}
