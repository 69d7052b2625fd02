/*
 * ad_spell.c - stand-in for ad_spell.dll, the native spelling-suggestion library behind
 * EvviVan.JLibNative.smartspell (src/EvviVan/JLibNative.cs), used through SmartSpellChecker
 * (find symbol, FindSymbolDialog.cs) and SmartSpellDict (catalogue search, Form31_3.cs):
 *
 *   char *smartspell(const char *line)
 *
 * line holds the options JLibNative.smartcall builds:
 *   /w="WORD*"   the word to look up; a trailing '*' makes it a prefix pattern
 *   /d2="FILE"   the word file, one word per line
 *   /t=N         the least score (0..100) a suggestion must reach
 *   /o=":M"      at most M suggestions
 * (/d1, /d3, /a, /d, /h are accepted and not used.)
 *
 * The score of a word file entry is 100 - 10 * d, where d is the Damerau-Levenshtein distance
 * between WORD and the entry (for a prefix pattern: the entry's best prefix of WORD's length
 * +-1), compared without regard to case.  Each suggestion is written as the score in three
 * digits, a ':' and the entry, one per line ("090:VALVE\n"); callers drop the four-character
 * prefix.  Best scores come first.  The result is allocated with malloc (the runtime frees it).
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))

/* Copies the value of option name (e.g. "/w=") from line into buf; quotes are removed. */
static int option(const char *line, const char *name, char *buf, size_t size)
{
    const char *p = strstr(line, name);
    size_t n = 0;
    if (!p) return 0;
    p += strlen(name);
    if (*p == '"') {
        p++;
        while (*p && *p != '"' && n + 1 < size) buf[n++] = *p++;
    } else {
        while (*p && *p != ' ' && n + 1 < size) buf[n++] = *p++;
    }
    buf[n] = 0;
    return 1;
}

static int min3(int a, int b, int c) { int m = a < b ? a : b; return m < c ? m : c; }

/* Damerau-Levenshtein (optimal string alignment) distance of a[0..la) and b[0..lb), caseless. */
static int distance(const char *a, int la, const char *b, int lb)
{
    int *d = malloc(sizeof(int) * (la + 1) * (lb + 1));
    int i, j, r;
#define D(i, j) d[(i) * (lb + 1) + (j)]
    for (i = 0; i <= la; i++) D(i, 0) = i;
    for (j = 0; j <= lb; j++) D(0, j) = j;
    for (i = 1; i <= la; i++)
        for (j = 1; j <= lb; j++) {
            int cost = toupper((unsigned char)a[i - 1]) != toupper((unsigned char)b[j - 1]);
            D(i, j) = min3(D(i - 1, j) + 1, D(i, j - 1) + 1, D(i - 1, j - 1) + cost);
            if (i > 1 && j > 1 && toupper((unsigned char)a[i - 1]) == toupper((unsigned char)b[j - 2]) &&
                toupper((unsigned char)a[i - 2]) == toupper((unsigned char)b[j - 1]) && D(i - 2, j - 2) + cost < D(i, j))
                D(i, j) = D(i - 2, j - 2) + cost;
        }
    r = D(la, lb);
#undef D
    free(d);
    return r;
}

typedef struct { int score; char *word; } hit;

static int by_score(const void *x, const void *y)
{
    const hit *a = x, *b = y;
    if (a->score != b->score) return b->score - a->score;
    return strcmp(a->word, b->word);
}

EXPORT char *smartspell(const char *line)
{
    char word[1024], file[4096], num[64], entry[1024];
    int threshold = 0, max = 100, prefix = 0, lw, count = 0, cap = 0, i;
    size_t len = 1;
    hit *hits = NULL;
    FILE *f;
    char *out;

    out = malloc(1);
    out[0] = 0;
    if (!line || !option(line, "/w=", word, sizeof word) || !option(line, "/d2=", file, sizeof file)) return out;
    if (option(line, "/t=", num, sizeof num)) threshold = atoi(num);
    if (option(line, "/o=", num, sizeof num)) max = atoi(num[0] == ':' ? num + 1 : num);
    lw = (int)strlen(word);
    if (lw > 0 && word[lw - 1] == '*') { prefix = 1; word[--lw] = 0; }
    if (lw == 0 || !(f = fopen(file, "r"))) return out;

    while (fgets(entry, sizeof entry, f)) {
        int le = (int)strcspn(entry, "\r\n"), d, k;
        entry[le] = 0;
        if (le == 0) continue;
        d = distance(word, lw, entry, le);
        if (prefix)
            for (k = lw - 1; k <= lw + 1; k++)
                if (k > 0 && k < le) { int dk = distance(word, lw, entry, k); if (dk < d) d = dk; }
        if (100 - 10 * d < threshold) continue;
        if (count == cap) { cap = cap ? cap * 2 : 64; hits = realloc(hits, sizeof(hit) * cap); }
        hits[count].score = 100 - 10 * d;
        hits[count].word = strdup(entry);
        count++;
    }
    fclose(f);

    qsort(hits, count, sizeof(hit), by_score);
    if (max < 0) max = 0;
    for (i = 0; i < count && i < max; i++) len += strlen(hits[i].word) + 5;
    out = realloc(out, len);
    out[0] = 0;
    for (i = 0; i < count; i++) {
        if (i < max) sprintf(out + strlen(out), "%03d:%s\n", hits[i].score, hits[i].word);
        free(hits[i].word);
    }
    free(hits);
    return out;
}
