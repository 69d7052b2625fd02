/*
 * pdf.c - stand-in for pdf.dll, the native PDF writer that GalriVia.PdfCanvas calls
 * (src/GalriVia/PdfCanvas.cs, 16 [DllImport("pdf.dll")] entry points).
 *
 * It writes a real single-page PDF 1.4 file of what is drawn: lines, polylines, filled
 * polygons, ellipses (stroked or filled), text in the standard PDF fonts, line width, dash
 * pattern, stroke/fill colours with alpha, and transformation matrices.  Strings from C# come
 * as UTF-16 (UnmanagedType.LPWStr) except the dash string (LPStr).
 *
 * The drawing coordinates are those of the caller's Graphics: origin top left, y downwards.
 * The page maps one drawing unit to one PDF point.
 *
 * Besides the 16 calls the program makes, the stand-in exports the two calls that open and
 * close a document (a PDF handle is needed before anything can be drawn):
 *   void* FTPDFcreate(const uint16_t* filename, double width, double height)
 *         -- width and height of the page in points; returns a handle (0 on failure)
 *   int   FTPDFclose(void* pdf)    -- writes the file and frees the handle; 1 on success.
 *
 * FTPDFplayMetaFile/FTPDFplayMetaFileFromHandle (Windows metafiles) are declared by PdfCanvas
 * but never called; here they draw nothing and return 0.  FTPDFdrawImage receives a GDI
 * bitmap handle whose pixels cannot be read off Windows; it marks the image area with a thin
 * grey frame.
 */
#include <math.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))

typedef struct {
    char *data;
    size_t len, cap;
} buf_t;

typedef struct {
    char *filename;
    double width, height;
    buf_t content;
    int in_q;           /* a "q" is open since the last reset */
    int stroke_set;     /* stroke colour set since the last reset */
    int fill_set;       /* fill colour set since the last reset */
    int font;           /* index into font_names, -1 = none */
    double font_size;
    int underline, strikeout;
    int fonts_used[12];
    double alphas[64];  /* distinct alpha values; ExtGState /GS<i> */
    int alpha_kind[64]; /* 0 = stroke (CA), 1 = fill (ca) */
    int n_alpha;
} pdf_t;

/* Handles are small numbers (1..MAX_DOCS), not addresses: PdfCanvas tests the handle with
 * IntPtr.ToInt32(), which throws for a 64-bit address. */
#define MAX_DOCS 16
static pdf_t *docs[MAX_DOCS];

static pdf_t *doc(void *handle)
{
    intptr_t h = (intptr_t)handle;
    return h >= 1 && h <= MAX_DOCS ? docs[h - 1] : NULL;
}

static const char *font_names[12] = {
    "Helvetica", "Helvetica-Bold", "Helvetica-Oblique", "Helvetica-BoldOblique",
    "Times-Roman", "Times-Bold", "Times-Italic", "Times-BoldItalic",
    "Courier", "Courier-Bold", "Courier-Oblique", "Courier-BoldOblique"};

/* Helvetica advance widths (1/1000 em) for ASCII 32..126; used to place aligned text. */
static const short helv_widths[95] = {
    278, 278, 355, 556, 556, 889, 667, 191, 333, 333, 389, 584, 278, 333, 278, 278,
    556, 556, 556, 556, 556, 556, 556, 556, 556, 556, 278, 278, 584, 584, 584, 556,
    1015, 667, 667, 722, 722, 667, 611, 778, 722, 278, 500, 667, 556, 833, 722, 778,
    667, 778, 722, 667, 611, 722, 667, 944, 667, 667, 611, 278, 278, 278, 469, 556,
    333, 556, 556, 500, 556, 556, 278, 556, 556, 222, 222, 500, 222, 833, 556, 556,
    556, 556, 333, 500, 278, 556, 500, 722, 500, 500, 500, 334, 260, 334, 584};

static void buf_add(buf_t *b, const char *s, size_t n)
{
    if (b->len + n + 1 > b->cap) {
        size_t cap = b->cap ? b->cap : 4096;
        while (b->len + n + 1 > cap) cap *= 2;
        char *p = realloc(b->data, cap);
        if (!p) return;
        b->data = p;
        b->cap = cap;
    }
    memcpy(b->data + b->len, s, n);
    b->len += n;
    b->data[b->len] = 0;
}

static void buf_str(buf_t *b, const char *s) { buf_add(b, s, strlen(s)); }

/* Locale-independent number: at most 3 decimals, no trailing zeros. */
static void buf_num(buf_t *b, double v)
{
    char tmp[64];
    if (!isfinite(v)) v = 0;
    long long m = llround(v * 1000.0);
    int neg = m < 0;
    if (neg) m = -m;
    long long ip = m / 1000, fp = m % 1000;
    int n = snprintf(tmp, sizeof tmp, "%s%lld", (neg && m != 0) ? "-" : "", ip);
    if (fp) {
        char f[5];
        snprintf(f, sizeof f, "%03lld", fp);
        int k = 3;
        while (k > 0 && f[k - 1] == '0') k--;
        f[k] = 0;
        n += snprintf(tmp + n, sizeof tmp - n, ".%s", f);
    }
    buf_add(b, tmp, (size_t)n);
    buf_add(b, " ", 1);
}

static char *utf16_to_utf8(const uint16_t *s)
{
    size_t n = 0;
    if (!s) return NULL;
    while (s[n]) n++;
    char *out = malloc(n * 3 + 1), *p = out;
    if (!out) return NULL;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000) {
            c = 0x10000 + ((c - 0xD800) << 10) + (s[i + 1] - 0xDC00);
            i++; /* 4 bytes for 2 units fit in the 6 bytes reserved for them */
        }
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = (char)(0xC0 | (c >> 6)); *p++ = (char)(0x80 | (c & 0x3F)); }
        else if (c < 0x10000) { *p++ = (char)(0xE0 | (c >> 12)); *p++ = (char)(0x80 | ((c >> 6) & 0x3F)); *p++ = (char)(0x80 | (c & 0x3F)); }
        else { *p++ = (char)(0xF0 | (c >> 18)); *p++ = (char)(0x80 | ((c >> 12) & 0x3F)); *p++ = (char)(0x80 | ((c >> 6) & 0x3F)); *p++ = (char)(0x80 | (c & 0x3F)); }
    }
    *p = 0;
    return out;
}

/* Every state change opens a saved state, so FTPDFresetGraphicsState can undo it with "Q". */
static void open_state(pdf_t *p)
{
    if (!p->in_q) {
        buf_str(&p->content, "q\n");
        p->in_q = 1;
    }
}

static int alpha_index(pdf_t *p, double a, int kind)
{
    a = floor(a * 1000.0 + 0.5) / 1000.0;
    for (int i = 0; i < p->n_alpha; i++)
        if (p->alphas[i] == a && p->alpha_kind[i] == kind) return i;
    if (p->n_alpha >= 64) return -1;
    p->alphas[p->n_alpha] = a;
    p->alpha_kind[p->n_alpha] = kind;
    return p->n_alpha++;
}

static void set_alpha(pdf_t *p, double a, int kind)
{
    if (a >= 1.0) return;
    int i = alpha_index(p, a < 0 ? 0 : a, kind);
    if (i < 0) return;
    char tmp[32];
    snprintf(tmp, sizeof tmp, "/GS%d gs\n", i);
    buf_str(&p->content, tmp);
}

static void path_points(pdf_t *p, const double *pts, int n)
{
    for (int i = 0; i < n; i++) {
        buf_num(&p->content, pts[2 * i]);
        buf_num(&p->content, pts[2 * i + 1]);
        buf_str(&p->content, i == 0 ? "m\n" : "l\n");
    }
}

EXPORT void *FTPDFcreate(const uint16_t *filename, double width, double height)
{
    if (!filename || width <= 0 || height <= 0) return NULL;
    int slot = 0;
    while (slot < MAX_DOCS && docs[slot]) slot++;
    if (slot == MAX_DOCS) return NULL;
    pdf_t *p = calloc(1, sizeof *p);
    if (!p) return NULL;
    docs[slot] = p;
    p->filename = utf16_to_utf8(filename);
    p->width = width;
    p->height = height;
    p->font = -1;
    /* y downwards, origin top left, one unit per point */
    buf_str(&p->content, "q\n1 0 0 -1 0 ");
    buf_num(&p->content, height);
    buf_str(&p->content, "cm\n");
    return (void *)(intptr_t)(slot + 1);
}

EXPORT void FTPDFresetGraphicsState(void *pdf)
{
    pdf_t *p = doc(pdf);
    if (!p) return;
    if (p->in_q) buf_str(&p->content, "Q\n");
    p->in_q = 0;
    p->stroke_set = p->fill_set = 0;
    p->font = -1;
    p->underline = p->strikeout = 0;
}

/* Splits a 3x3 matrix (rows: m11 m12 0 / m21 m22 0 / dx dy 1) into translation, rotation in
 * degrees and the two scale factors.  Returns 0 for a singular matrix. */
EXPORT int FTPDFreverseTransformationMatrix(const double *M, double *x, double *y, double *a, double *xs, double *ys)
{
    if (!M) return 0;
    double m11 = M[0], m12 = M[1], m21 = M[3], m22 = M[4];
    double det = m11 * m22 - m12 * m21;
    if (x) *x = M[6];
    if (y) *y = M[7];
    double sx = sqrt(m11 * m11 + m12 * m12);
    double sy = sx != 0 ? det / sx : sqrt(m21 * m21 + m22 * m22);
    if (a) *a = atan2(m12, m11) * 180.0 / M_PI;
    if (xs) *xs = sx;
    if (ys) *ys = sy;
    return det != 0;
}

EXPORT int FTPDFsetTransformationMatrix(void *pdf, const double *M)
{
    pdf_t *p = doc(pdf);
    if (!p || !M) return 0;
    open_state(p);
    buf_num(&p->content, M[0]);
    buf_num(&p->content, M[1]);
    buf_num(&p->content, M[3]);
    buf_num(&p->content, M[4]);
    buf_num(&p->content, M[6]);
    buf_num(&p->content, M[7]);
    buf_str(&p->content, "cm\n");
    return 1;
}

EXPORT int FTPDFsetLineWidth(void *pdf, double width)
{
    pdf_t *p = doc(pdf);
    if (!p) return 0;
    open_state(p);
    buf_num(&p->content, width < 0 ? 0 : width);
    buf_str(&p->content, "w\n");
    return 1;
}

/* dashString is PDF dash syntax, e.g. "[5.76 1.92] 0" or "[] 0". */
EXPORT int FTPDFsetLineDash(void *pdf, const char *dashString)
{
    pdf_t *p = doc(pdf);
    if (!p || !dashString) return 0;
    for (const char *c = dashString; *c; c++)
        if (!strchr("[]0123456789.- ", *c)) return 0;
    if (!strchr(dashString, '[') || !strchr(dashString, ']')) return 0;
    open_state(p);
    buf_str(&p->content, dashString);
    buf_str(&p->content, " d\n");
    return 1;
}

EXPORT int FTPDFsetColorStroke(void *pdf, double r, double g, double b, double a)
{
    pdf_t *p = doc(pdf);
    if (!p) return 0;
    open_state(p);
    buf_num(&p->content, r);
    buf_num(&p->content, g);
    buf_num(&p->content, b);
    buf_str(&p->content, "RG\n");
    set_alpha(p, a, 0);
    p->stroke_set = 1;
    return 1;
}

EXPORT int FTPDFsetColorFill(void *pdf, double r, double g, double b, double a)
{
    pdf_t *p = doc(pdf);
    if (!p) return 0;
    open_state(p);
    buf_num(&p->content, r);
    buf_num(&p->content, g);
    buf_num(&p->content, b);
    buf_str(&p->content, "rg\n");
    set_alpha(p, a, 1);
    p->fill_set = 1;
    return 1;
}

static int starts_with_ci(const char *s, const char *prefix)
{
    for (; *prefix; s++, prefix++) {
        char c = *s;
        if (c >= 'A' && c <= 'Z') c = (char)(c - 'A' + 'a');
        if (c != *prefix) return 0;
    }
    return 1;
}

/* Chooses the standard PDF font family closest to the requested name. */
EXPORT int FTPDFuseFont(void *pdf, const uint16_t *tmpDir, const uint16_t *fontName, double fontsize,
                        int bold, int italic, int underline, int strikeout)
{
    pdf_t *p = doc(pdf);
    (void)tmpDir;
    if (!p) return 0;
    char *name = utf16_to_utf8(fontName);
    int family = 0;
    if (name) {
        if (starts_with_ci(name, "times") || (strstr(name, "Serif") && !strstr(name, "Sans"))) family = 4;
        else if (starts_with_ci(name, "courier") || strstr(name, "Mono")) family = 8;
        free(name);
    }
    p->font = family + (bold ? 1 : 0) + (italic ? 2 : 0);
    p->fonts_used[p->font] = 1;
    p->font_size = fontsize > 0 ? fontsize : 10;
    p->underline = underline;
    p->strikeout = strikeout;
    return 1;
}

EXPORT int FTPDFplayMetaFile(void *pdf, const uint16_t *filename, double x, double y, double scaleX, double scaleY)
{
    (void)pdf; (void)filename; (void)x; (void)y; (void)scaleX; (void)scaleY;
    return 0;
}

EXPORT int FTPDFplayMetaFileFromHandle(void *pdf, unsigned int metafileHandle, double x, double y, double scaleX, double scaleY)
{
    (void)pdf; (void)metafileHandle; (void)x; (void)y; (void)scaleX; (void)scaleY;
    return 0;
}

EXPORT int FTPDFdrawLine(void *pdf, double x1, double y1, double x2, double y2)
{
    pdf_t *p = doc(pdf);
    if (!p) return 0;
    buf_num(&p->content, x1);
    buf_num(&p->content, y1);
    buf_str(&p->content, "m\n");
    buf_num(&p->content, x2);
    buf_num(&p->content, y2);
    buf_str(&p->content, "l\nS\n");
    return 1;
}

EXPORT int FTPDFdrawPolyline(void *pdf, const double *points, int numOfPoints)
{
    pdf_t *p = doc(pdf);
    if (!p || !points || numOfPoints < 2) return 0;
    path_points(p, points, numOfPoints);
    buf_str(&p->content, "S\n");
    return 1;
}

/* Filled polygon; closed automatically. */
EXPORT int FTPDFdrawPolygon(void *pdf, const double *points, int numOfPoints)
{
    pdf_t *p = doc(pdf);
    if (!p || !points || numOfPoints < 3) return 0;
    path_points(p, points, numOfPoints);
    buf_str(&p->content, "h\nf\n");
    return 1;
}

EXPORT int FTPDFdrawImage(void *pdf, void *handle, double x, double y, double width, double height)
{
    pdf_t *p = doc(pdf);
    (void)handle;
    if (!p || width <= 0 || height <= 0) return 0;
    buf_str(&p->content, "q\n0.75 G\n0.5 w\n");
    buf_num(&p->content, x);
    buf_num(&p->content, y);
    buf_num(&p->content, width);
    buf_num(&p->content, height);
    buf_str(&p->content, "re\nS\nQ\n");
    return 1;
}

/* An ellipse in the box; stroked when a stroke colour was set since the last reset, filled when
 * only a fill colour was set (the two ways PdfCanvas draws ellipses). */
EXPORT int FTPDFDrawEllipse(void *pdf, double left, double top, double right, double bottom)
{
    pdf_t *p = doc(pdf);
    if (!p) return 0;
    const double k = 0.5522847498;
    double cx = (left + right) / 2, cy = (top + bottom) / 2;
    double rx = fabs(right - left) / 2, ry = fabs(bottom - top) / 2;
    double ox = rx * k, oy = ry * k;
    buf_t *b = &p->content;
    buf_num(b, cx + rx); buf_num(b, cy); buf_str(b, "m\n");
    buf_num(b, cx + rx); buf_num(b, cy + oy); buf_num(b, cx + ox); buf_num(b, cy + ry); buf_num(b, cx); buf_num(b, cy + ry); buf_str(b, "c\n");
    buf_num(b, cx - ox); buf_num(b, cy + ry); buf_num(b, cx - rx); buf_num(b, cy + oy); buf_num(b, cx - rx); buf_num(b, cy); buf_str(b, "c\n");
    buf_num(b, cx - rx); buf_num(b, cy - oy); buf_num(b, cx - ox); buf_num(b, cy - ry); buf_num(b, cx); buf_num(b, cy - ry); buf_str(b, "c\n");
    buf_num(b, cx + ox); buf_num(b, cy - ry); buf_num(b, cx + rx); buf_num(b, cy - oy); buf_num(b, cx + rx); buf_num(b, cy); buf_str(b, "c\n");
    if (p->stroke_set && p->fill_set) buf_str(b, "h\nB\n");
    else if (!p->stroke_set && p->fill_set) buf_str(b, "h\nf\n");
    else buf_str(b, "h\nS\n");
    return 1;
}

/* valign: 0 top, 1 centre, 2 bottom; halign: 0 left, 1 centre, 2 right (of the point x,y). */
EXPORT void FTPDFwriteText(void *pdf, double x, double y, const uint16_t *text, int valign, int halign)
{
    pdf_t *p = doc(pdf);
    if (!p || !text) return;
    if (p->font < 0) {
        p->font = 0;
        p->fonts_used[0] = 1;
        if (p->font_size <= 0) p->font_size = 10;
    }
    double size = p->font_size;
    buf_t s = {0};
    double w = 0;
    for (const uint16_t *c = text; *c; c++) {
        unsigned int ch = *c;
        if (ch == '\r' || ch == '\n') ch = ' ';
        if (ch > 0xFF) ch = '?';
        char e[8];
        int n;
        if (ch == '(' || ch == ')' || ch == '\\') n = snprintf(e, sizeof e, "\\%c", (char)ch);
        else if (ch < 32 || ch > 126) n = snprintf(e, sizeof e, "\\%03o", ch);
        else { e[0] = (char)ch; n = 1; }
        buf_add(&s, e, (size_t)n);
        w += (ch >= 32 && ch <= 126 ? helv_widths[ch - 32] : 556) * size / 1000.0;
    }
    double tx = x - (halign == 1 ? w / 2 : halign == 2 ? w : 0);
    double ty = valign == 0 ? y + 0.93 * size : valign == 1 ? y + 0.36 * size : y - 0.21 * size;
    char tmp[16];
    buf_t *b = &p->content;
    buf_str(b, "BT\n");
    snprintf(tmp, sizeof tmp, "/F%d ", p->font);
    buf_str(b, tmp);
    buf_num(b, size);
    buf_str(b, "Tf\n1 0 0 -1 ");
    buf_num(b, tx);
    buf_num(b, ty);
    buf_str(b, "Tm\n(");
    if (s.data) buf_str(b, s.data);
    buf_str(b, ") Tj\nET\n");
    free(s.data);
    /* underline and strikeout are drawn as thin filled bars in the text colour */
    for (int k = 0; k < 2; k++) {
        if (!(k == 0 ? p->underline : p->strikeout)) continue;
        double ly = k == 0 ? ty + 0.1 * size : ty - 0.3 * size;
        buf_num(b, tx); buf_num(b, ly); buf_num(b, w); buf_num(b, size * 0.05);
        buf_str(b, "re\nf\n");
    }
}

EXPORT int FTPDFclose(void *pdf)
{
    pdf_t *p = doc(pdf);
    if (!p) return 0;
    if (p->in_q) buf_str(&p->content, "Q\n");
    buf_str(&p->content, "Q\n");

    int ok = 0;
    FILE *f = p->filename ? fopen(p->filename, "wb") : NULL;
    if (f) {
        long offs[32];
        int obj = 0;
        buf_t out = {0};
        char tmp[256];
        buf_str(&out, "%PDF-1.4\n%\xE2\xE3\xCF\xD3\n");

        offs[++obj] = (long)out.len; /* 1 catalog */
        buf_str(&out, "1 0 obj\n<< /Type /Catalog /Pages 2 0 R >>\nendobj\n");
        offs[++obj] = (long)out.len; /* 2 pages */
        buf_str(&out, "2 0 obj\n<< /Type /Pages /Kids [3 0 R] /Count 1 >>\nendobj\n");
        offs[++obj] = (long)out.len; /* 3 page */
        buf_str(&out, "3 0 obj\n<< /Type /Page /Parent 2 0 R /MediaBox [0 0 ");
        buf_num(&out, p->width);
        buf_num(&out, p->height);
        buf_str(&out, "] /Contents 4 0 R /Resources << /Font <<");
        int next = 5;
        int font_obj[12];
        for (int i = 0; i < 12; i++) {
            font_obj[i] = 0;
            if (p->fonts_used[i]) {
                font_obj[i] = next++;
                snprintf(tmp, sizeof tmp, " /F%d %d 0 R", i, font_obj[i]);
                buf_str(&out, tmp);
            }
        }
        buf_str(&out, " >> /ExtGState <<");
        for (int i = 0; i < p->n_alpha; i++) {
            snprintf(tmp, sizeof tmp, " /GS%d << /Type /ExtGState /%s ", i, p->alpha_kind[i] ? "ca" : "CA");
            buf_str(&out, tmp);
            buf_num(&out, p->alphas[i]);
            buf_str(&out, ">>");
        }
        buf_str(&out, " >> >> >>\nendobj\n");
        offs[++obj] = (long)out.len; /* 4 contents */
        snprintf(tmp, sizeof tmp, "4 0 obj\n<< /Length %zu >>\nstream\n", p->content.len);
        buf_str(&out, tmp);
        if (p->content.data) buf_add(&out, p->content.data, p->content.len);
        buf_str(&out, "endstream\nendobj\n");
        for (int i = 0; i < 12; i++)
            if (font_obj[i]) {
                offs[++obj] = (long)out.len;
                snprintf(tmp, sizeof tmp,
                         "%d 0 obj\n<< /Type /Font /Subtype /Type1 /BaseFont /%s /Encoding /WinAnsiEncoding >>\nendobj\n",
                         font_obj[i], font_names[i]);
                buf_str(&out, tmp);
            }
        long xref = (long)out.len;
        snprintf(tmp, sizeof tmp, "xref\n0 %d\n0000000000 65535 f \n", obj + 1);
        buf_str(&out, tmp);
        for (int i = 1; i <= obj; i++) {
            snprintf(tmp, sizeof tmp, "%010ld 00000 n \n", offs[i]);
            buf_str(&out, tmp);
        }
        snprintf(tmp, sizeof tmp, "trailer\n<< /Size %d /Root 1 0 R >>\nstartxref\n%ld\n%%%%EOF\n", obj + 1, xref);
        buf_str(&out, tmp);
        ok = out.data && fwrite(out.data, 1, out.len, f) == out.len;
        if (fclose(f) != 0) ok = 0;
        free(out.data);
    }
    free(p->content.data);
    free(p->filename);
    free(p);
    docs[(intptr_t)pdf - 1] = NULL;
    return ok;
}
