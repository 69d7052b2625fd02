/*
 * ftgeom.c - stand-in for FTGeom.dll, the native geometry helper that the DXF export
 * (GalriVia._cb3_._cb4_, src/GalriVia/_cb3_.cs) calls through [DllImport("FTGeom.dll")]:
 *
 *   int    init(string x)                                  -- _cb4_._f190b_
 *   double update(int a)                                   -- _cb4_._f190a_
 *   int    poly(double* values, int n, double* output)     -- _cb4_.CallPoly
 *
 * poly triangulates a simple polygon: values holds n points as x0 y0 x1 y1 ...,
 * counter-clockwise (CallPoly reverses clockwise input first).  It writes each triangle as
 * six doubles (x1 y1 x2 y2 x3 y3) into output and returns the number of triangles (n-2 for a
 * simple polygon), or 0 when the polygon cannot be triangulated.  The DXF export writes one
 * SOLID per triangle to fill a polygon.
 *
 * init and update have no caller in the program.  init keeps the string it is given (the
 * folder the original library read its settings from) and returns 1; update returns its
 * argument as a double.
 */
#include <math.h>
#include <stdlib.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))

static char *settings_folder;

EXPORT int init(const char *x)
{
    free(settings_folder);
    settings_folder = x ? strdup(x) : NULL;
    return 1;
}

EXPORT double update(int a)
{
    return (double)a;
}

static double cross(const double *v, int a, int b, int c)
{
    return (v[2 * b] - v[2 * a]) * (v[2 * c + 1] - v[2 * a + 1]) -
           (v[2 * b + 1] - v[2 * a + 1]) * (v[2 * c] - v[2 * a]);
}

/* point p inside or on triangle a b c (counter-clockwise) */
static int inside(const double *v, int p, int a, int b, int c)
{
    return cross(v, a, b, p) >= 0 && cross(v, b, c, p) >= 0 && cross(v, c, a, p) >= 0;
}

EXPORT int poly(const double *values, int n, double *output)
{
    if (!values || !output || n < 3) return 0;
    /* a repeated closing point is dropped */
    if (n > 3 && values[0] == values[2 * (n - 1)] && values[1] == values[2 * (n - 1) + 1]) n--;
    int *idx = malloc(sizeof(int) * (size_t)n);
    if (!idx) return 0;
    for (int i = 0; i < n; i++) idx[i] = i;

    int count = 0, m = n, guard = 0;
    while (m > 3 && guard < m) {
        int found = 0;
        for (int i = 0; i < m; i++) {
            int a = idx[(i + m - 1) % m], b = idx[i], c = idx[(i + 1) % m];
            double cr = cross(values, a, b, c);
            if (cr <= 0) continue;               /* reflex or degenerate corner */
            int ear = 1;
            for (int j = 0; j < m && ear; j++) {
                int q = idx[j];
                if (q == a || q == b || q == c) continue;
                if (inside(values, q, a, b, c)) ear = 0;
            }
            if (!ear) continue;
            double *o = output + 6 * count++;
            o[0] = values[2 * a]; o[1] = values[2 * a + 1];
            o[2] = values[2 * b]; o[3] = values[2 * b + 1];
            o[4] = values[2 * c]; o[5] = values[2 * c + 1];
            memmove(idx + i, idx + i + 1, sizeof(int) * (size_t)(m - i - 1));
            m--;
            found = 1;
            break;
        }
        if (!found) {
            /* only collinear or reflex corners left: drop one collinear point, else give up */
            int dropped = 0;
            for (int i = 0; i < m && !dropped; i++) {
                int a = idx[(i + m - 1) % m], b = idx[i], c = idx[(i + 1) % m];
                if (fabs(cross(values, a, b, c)) < 1e-12) {
                    memmove(idx + i, idx + i + 1, sizeof(int) * (size_t)(m - i - 1));
                    m--;
                    dropped = 1;
                }
            }
            if (!dropped) break;
            guard++;
        }
    }
    if (m == 3 && cross(values, idx[0], idx[1], idx[2]) > 0) {
        double *o = output + 6 * count++;
        for (int k = 0; k < 3; k++) {
            o[2 * k] = values[2 * idx[k]];
            o[2 * k + 1] = values[2 * idx[k] + 1];
        }
    }
    free(idx);
    return count;
}
