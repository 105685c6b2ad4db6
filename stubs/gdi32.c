/*
 * Stand-in for the Windows gdi32.dll under Mono: the gdi32 functions that Mon's drawing code
 * calls (CreatePen, SelectObject, DeleteObject, MoveToEx, LineTo, SetTextColor, TextOut,
 * CreateFont, GetDeviceCaps), drawn through libgdiplus. App.config maps gdi32.dll to this
 * library (libgdi32.so).
 *
 * Under Mono an HDC from Graphics.GetHdc() is the GpGraphics pointer itself; while it is held,
 * GDI+ answers ObjectBusy, so each drawing call releases it, draws, and takes it again.
 * A COLORREF is 0x00BBGGRR.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef void GpGraphics, GpPen, GpFont, GpFontFamily, GpBrush;
typedef struct { float X, Y, Width, Height; } RectF;
typedef uint16_t WCHAR;

int GdipGetDC(GpGraphics *g, void **hdc);
int GdipReleaseDC(GpGraphics *g, void *hdc);
int GdipCreatePen1(uint32_t argb, float width, int unit, GpPen **pen);
int GdipSetPenDashStyle(GpPen *pen, int style);
int GdipDeletePen(GpPen *pen);
int GdipDrawLine(GpGraphics *g, GpPen *pen, float x1, float y1, float x2, float y2);
int GdipCreateFontFamilyFromName(const WCHAR *name, void *collection, GpFontFamily **family);
int GdipGetGenericFontFamilySansSerif(GpFontFamily **family);
int GdipDeleteFontFamily(GpFontFamily *family);
int GdipCreateFont(const GpFontFamily *family, float size, int style, int unit, GpFont **font);
int GdipDeleteFont(GpFont *font);
int GdipCreateSolidFill(uint32_t argb, GpBrush **brush);
int GdipDeleteBrush(GpBrush *brush);
int GdipDrawString(GpGraphics *g, const WCHAR *s, int length, const GpFont *font, const RectF *rect, const void *format, const GpBrush *brush);
int GdipGetVisibleClipBounds(GpGraphics *g, RectF *rect);
int GdipGetPageUnit(GpGraphics *g, int *unit);
int GdipGetDpiX(GpGraphics *g, float *dpi);
void cairo_clip_extents(void *cr, double *x1, double *y1, double *x2, double *y2);

enum { PEN = 1, FONT = 2 };
typedef struct Object { int kind; int style, width; uint32_t color; int height, weight; char face[64]; struct Object *next; } Object;
typedef struct Dc { void *hdc; Object *pen, *font; int x, y; uint32_t textcolor; float scale; struct Dc *next; } Dc;
static Dc *dcs;
static Object *live; /* GDI ignores handles that are not (or no longer) objects */

static Object *new_object(int kind)
{
	Object *o = calloc(1, sizeof(Object));
	o->kind = kind;
	o->next = live;
	live = o;
	return o;
}

static int is_live(Object *o)
{
	Object *p;
	for (p = live; p; p = p->next)
		if (p == o)
			return 1;
	return 0;
}

static Dc *dc_of(void *hdc)
{
	Dc *d;
	for (d = dcs; d; d = d->next)
		if (d->hdc == hdc)
			return d;
	d = calloc(1, sizeof(Dc));
	d->hdc = hdc;
	d->next = dcs;
	dcs = d;
	return d;
}

static uint32_t argb(uint32_t colorref)
{
	return 0xFF000000u | ((colorref & 0xFF) << 16) | (colorref & 0xFF00) | ((colorref >> 16) & 0xFF);
}

/* Units per inch of the graphics' page unit. */
static double per_inch(void *g)
{
	static const double perInch[] = { 96, 100, 96, 72, 1, 300, 25.4 };
	int unit = 2;
	GdipGetPageUnit(g, &unit);
	return perInch[unit >= 0 && unit <= 6 ? unit : 2];
}

/*
 * Device units per page unit, asked while the graphics is released. A bitmap or a window draws
 * in pixels (1). A printer page has no GDI+ clip bounds; there the DC works in device dots, as a
 * Windows printer DC does, and they are scaled to the page unit: the page size comes from the
 * extents of the graphics' cairo surface (points).
 */
static float page_scale(void *g, double *width, double *height)
{
	RectF r = { 0, 0, 0, 0 };
	float dpi = 96;
	double x1, y1, x2, y2;
	GdipGetVisibleClipBounds(g, &r);
	if (r.Width > 0 && r.Width < 1e6) {
		if (width) { *width = r.Width; *height = r.Height; }
		return 1;
	}
	GdipGetDpiX(g, &dpi);
	cairo_clip_extents(*(void **)((char *)g + 8), &x1, &y1, &x2, &y2);
	if (width) { *width = (x2 - x1) / 72.0 * dpi; *height = (y2 - y1) / 72.0 * dpi; }
	return (float)(per_inch(g) / dpi);
}

void *CreatePen(int style, int width, int color)
{
	Object *o = new_object(PEN);
	o->style = style;
	o->width = width < 1 ? 1 : width;
	o->color = (uint32_t)color;
	return o;
}

void *CreateFont(int height, int width, int esc, int orient, int weight, int italic, int underline, int strike,
	int charset, int outprec, int clipprec, int quality, int pitch, const char *face)
{
	Object *o = new_object(FONT);
	o->height = height < 0 ? -height : height;
	o->weight = weight;
	strncpy(o->face, face && *face ? face : "Arial", sizeof(o->face) - 1);
	return o;
}

/* Returns the object of the same kind that was selected before. */
void *SelectObject(void *hdc, Object *o)
{
	Dc *d = dc_of(hdc);
	Object *old = NULL;
	if (!is_live(o))
		return NULL;
	if (o->kind == PEN) { old = d->pen; d->pen = o; }
	if (o->kind == FONT) { old = d->font; d->font = o; }
	return old;
}

int DeleteObject(Object *o)
{
	Dc *d;
	Object **p;
	for (p = &live; *p && *p != o; p = &(*p)->next)
		;
	if (!*p)
		return 0;
	*p = o->next;
	/* The drawing code ends each use of a DC by deleting its pen; the next use starts clean at
	   0,0, as a DC that Windows hands out anew. */
	for (d = dcs; d; d = d->next) {
		if (d->pen == o) { d->pen = NULL; d->x = d->y = 0; d->scale = 0; }
		if (d->font == o) d->font = NULL;
	}
	free(o);
	return 1;
}

void *MoveToEx(void *hdc, int x, int y, int *old)
{
	Dc *d = dc_of(hdc);
	if (old) { old[0] = d->x; old[1] = d->y; }
	d->x = x;
	d->y = y;
	return (void *)1;
}

int LineTo(void *hdc, int x, int y)
{
	Dc *d = dc_of(hdc);
	GpPen *pen;
	void *h;
	GdipReleaseDC(hdc, hdc);
	if (!d->scale)
		d->scale = page_scale(hdc, NULL, NULL);
	GdipCreatePen1(argb(d->pen ? d->pen->color : 0), (d->pen ? d->pen->width : 1) * d->scale, 0, &pen);
	if (d->pen && d->pen->style == 2)
		GdipSetPenDashStyle(pen, 2);
	GdipDrawLine(hdc, pen, d->x * d->scale, d->y * d->scale, x * d->scale, y * d->scale);
	GdipDeletePen(pen);
	GdipGetDC(hdc, &h);
	d->x = x;
	d->y = y;
	return 1;
}

int SetTextColor(void *hdc, int color)
{
	Dc *d = dc_of(hdc);
	int old = (int)d->textcolor;
	d->textcolor = (uint32_t)color;
	return old;
}

/* UTF-8 (how Mono passes the string) to UTF-16, at most count characters. */
static int widen(const char *s, int count, WCHAR *out)
{
	const unsigned char *p = (const unsigned char *)s;
	int n = 0;
	while (*p && n < count) {
		if (*p < 0x80) out[n++] = *p++;
		else if ((*p & 0xE0) == 0xC0 && p[1]) { out[n++] = ((p[0] & 0x1F) << 6) | (p[1] & 0x3F); p += 2; }
		else if ((*p & 0xF0) == 0xE0 && p[1] && p[2]) { out[n++] = ((p[0] & 0x0F) << 12) | ((p[1] & 0x3F) << 6) | (p[2] & 0x3F); p += 3; }
		else p++;
	}
	return n;
}

/* The string's first count characters with their top-left at x, y, in the selected font. */
int TextOut(void *hdc, int x, int y, const char *s, int count)
{
	Dc *d = dc_of(hdc);
	WCHAR name[64], *text = calloc(count + 1, sizeof(WCHAR));
	GpFontFamily *family = NULL;
	GpFont *font = NULL;
	GpBrush *brush;
	RectF rect;
	void *h;
	float place = 1;
	int n = widen(s, count, text);
	name[widen(d->font ? d->font->face : "Arial", 63, name)] = 0;
	GdipReleaseDC(hdc, hdc);
	if (!d->scale)
		d->scale = page_scale(hdc, NULL, NULL);
	/* On a printer page libgdiplus places strings in points (72 per inch), not in the page unit. */
	if (d->scale != 1)
		place = (float)(72 / per_inch(hdc));
	rect.X = x * d->scale * place;
	rect.Y = y * d->scale * place;
	rect.Width = rect.Height = 0;
	int named = GdipCreateFontFamilyFromName(name, NULL, &family) == 0;
	if (!named)
		GdipGetGenericFontFamilySansSerif(&family);
	GdipCreateFont(family, place * (d->font && d->font->height ? d->font->height * d->scale : 16), d->font && d->font->weight >= 600 ? 1 : 0, 0, &font);
	GdipCreateSolidFill(argb(d->textcolor), &brush);
	GdipDrawString(hdc, text, n, font, &rect, NULL, brush);
	GdipDeleteBrush(brush);
	GdipDeleteFont(font);
	if (named)
		GdipDeleteFontFamily(family);
	GdipGetDC(hdc, &h);
	free(text);
	return 1;
}

/* HORZRES (8) and VERTRES (10): the drawable size in the units LineTo draws in. */
int GetDeviceCaps(void *hdc, int index)
{
	double width = 0, height = 0;
	void *h;
	if (index != 8 && index != 10)
		return 0;
	GdipReleaseDC(hdc, hdc);
	page_scale(hdc, &width, &height);
	GdipGetDC(hdc, &h);
	return (int)(index == 8 ? width : height);
}
