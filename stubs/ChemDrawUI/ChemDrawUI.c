/* Stand-in for the host's native add-in API (SWIG module ChemDrawUI): exports what ChemDrawUIPINVOKE imports.
 * A plain document model, no chemistry and no conversion: text added in a format is what that format's getter
 * returns (later adds joined on '.' for SMILES, on a newline otherwise; addMol goes to V3000 when the text says
 * V3000, else V2000); a format never added reads empty. A document's selection is its whole content.
 * new_Context(id) gives a context with an empty active document and a container window. The window's alert
 * prints; confirm and prompt print and read the answer from stdin (confirm: y/yes; prompt: an empty answer keeps
 * the default). No rendering: the PNG and SVG getters report that through SWIG's pending-exception callback, as
 * do empty or null arguments (ArgumentException). Strings go back through SWIG's string callback. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define API(ret, name) ret CSharp_ChemDrawAddInAPI_##name
#define VERSION "1.0 (ChemDrawUI stand-in)"
enum { CDXML, SMILES, INCHI, INCHIKEY, MOL2, MOL3, RXN2, RXN3, CDX, FORMATS };

typedef struct Document Document;
typedef struct { Document *doc; } Selection;
struct Document { char *text[FORMATS]; char name[24]; Selection sel; };
typedef struct { const char *id; } Window;
typedef struct { char *id; Document doc; Window win; int callbacks; } Context;

static void (*appError)(const char *);
static void (*argError)(const char *, const char *);
static char *(*makeString)(const char *);

void SWIGRegisterExceptionCallbacks_ChemDrawUI(void (*cb)(const char *)) { appError = cb; }
void SWIGRegisterExceptionArgumentCallbacks_ChemDrawUI(void (*cb)(const char *, const char *)) { argError = cb; }
void SWIGRegisterStringCallback_ChemDrawUI(char *(*cb)(const char *)) { makeString = cb; }

static int missing(const char *s, const char *param)
{
    if (s && *s) return 0;
    if (argError) argError("ChemDrawUI: empty argument", param);
    else fprintf(stderr, "ChemDrawUI: empty argument %s\n", param);
    return 1;
}

static char *ret(const char *s) { return makeString(s ? s : ""); }

static void initDocument(Document *d)
{
    static int count;
    snprintf(d->name, sizeof d->name, "Untitled-%d", ++count);
    d->sel.doc = d;
}

static void clear(Document *d)
{
    for (int f = 0; f < FORMATS; f++) { free(d->text[f]); d->text[f] = NULL; }
}

static void add(Document *d, int f, const char *s)
{
    if (missing(s, "text")) return;
    size_t old = d->text[f] ? strlen(d->text[f]) : 0, n = strlen(s);
    char *t = realloc(d->text[f], old + n + 2);
    if (old) t[old++] = f == SMILES ? '.' : '\n';
    memcpy(t + old, s, n + 1);
    d->text[f] = t;
}

static char *noDrawing(void)
{
    appError("ChemDrawUI stand-in: no rendering (PNG and SVG are not drawn)");
    return NULL;
}

API(Context *, new_Context)(const char *id)
{
    if (missing(id, "inAddinIdentifier")) return NULL;
    Context *c = calloc(1, sizeof *c);
    c->id = strdup(id);
    c->win.id = c->id;
    initDocument(&c->doc);
    return c;
}

API(void, delete_Context)(Context *c) { clear(&c->doc); free(c->id); free(c); }
API(char *, Context_getAPIVersion)(Context *c) { return ret(VERSION); }
API(Document *, Context_getActiveDocument)(Context *c) { return &c->doc; }
API(Window *, Context_getContainerWindow)(Context *c) { return &c->win; }

API(void, Context_openURLInDefaultBrowser)(Context *c, const char *url)
{
    if (!missing(url, "urlString")) printf("[%s] open in default browser: %s\n", c->id, url), fflush(stdout);
}

API(char *, Context_registerURLTriggeredCallback)(Context *c)
{
    char id[64];
    snprintf(id, sizeof id, "%.40s-callback-%d", c->id, ++c->callbacks);
    return ret(id);
}

API(void, Context_copyToClipboard)(Context *c, const char *text)
{
    if (!missing(text, "text")) printf("[%s] copy to clipboard: %s\n", c->id, text), fflush(stdout);
}

API(Document *, new_Document)(void)
{
    Document *d = calloc(1, sizeof *d);
    initDocument(d);
    return d;
}

API(void, delete_Document)(Document *d) { clear(d); free(d); }
API(char *, Document_getName)(Document *d) { return ret(d->name); }
API(void, Document_clear)(Document *d) { clear(d); }
API(void, Document_addMol)(Document *d, const char *s) { add(d, s && strstr(s, "V3000") ? MOL3 : MOL2, s); }
API(Selection *, Document_getSelection)(Document *d) { return &d->sel; }
API(char *, Document_getPNGBase64Encoded)(Document *d, char transparent, double zoom, double border) { return noDrawing(); }

#define ADD(name, f) API(void, Document_add##name)(Document *d, const char *s) { add(d, f, s); }
ADD(CDXML, CDXML) ADD(CDXMLIgnoringSettings, CDXML) ADD(SMILES, SMILES) ADD(InChI, INCHI)
ADD(MolV2000, MOL2) ADD(MolV3000, MOL3) ADD(RXNV2000, RXN2) ADD(RXNV3000, RXN3)
ADD(CDXBase64Encoded, CDX) ADD(CDXBase64EncodedIgnoringSettings, CDX)

#define GET(type, name, f) API(char *, type##_get##name)(type *p) { return ret(DOC(p)->text[f]); }
#define DOC(p) (p)
GET(Document, CDXML, CDXML) GET(Document, SMILES, SMILES) GET(Document, InChI, INCHI) GET(Document, InChIKey, INCHIKEY)
GET(Document, MolV2000, MOL2) GET(Document, MolV3000, MOL3) GET(Document, RXNV2000, RXN2) GET(Document, RXNV3000, RXN3)
GET(Document, CDXBase64Encoded, CDX)
#undef DOC
#define DOC(p) ((p)->doc)
GET(Selection, CDXML, CDXML) GET(Selection, InChIKey, INCHIKEY) GET(Selection, SMILES, SMILES)
GET(Selection, MolV2000, MOL2) GET(Selection, MolV3000, MOL3)

API(Selection *, new_Selection)(Document *d)
{
    if (!d) { argError("ChemDrawUI: null document", "inDocument"); return NULL; }
    Selection *s = malloc(sizeof *s);
    s->doc = d;
    return s;
}

API(void, delete_Selection)(Selection *s) { free(s); }
API(char, Selection_containsPartialStructure)(Selection *s) { return 0; }
API(char *, Selection_getSVG)(Selection *s, char transparent, double scale, double border) { return noDrawing(); }

API(char, Selection_isEmpty)(Selection *s)
{
    for (int f = 0; f < FORMATS; f++) if (s->doc->text[f]) return 0;
    return 1;
}

/* A window belongs to its context and is freed with it. */
API(void, delete_Window)(Window *w) { }
API(void, Window_close)(Window *w) { printf("[%s] window closed\n", w->id), fflush(stdout); }
API(void, Window_resizeTo)(Window *w, unsigned x, unsigned y) { printf("[%s] resize to %ux%u\n", w->id, x, y), fflush(stdout); }
API(void, Window_setDefaultSize)(Window *w, unsigned x, unsigned y) { printf("[%s] default size %ux%u\n", w->id, x, y), fflush(stdout); }
API(void, Window_alert)(Window *w, const char *msg) { printf("[%s] alert: %s\n", w->id, msg ? msg : ""), fflush(stdout); }

static char *ask(Window *w, const char *kind, const char *msg, const char *hint, char *line, int size)
{
    printf("[%s] %s: %s [%s] ", w->id, kind, msg ? msg : "", hint), fflush(stdout);
    if (!fgets(line, size, stdin)) *line = 0;
    line[strcspn(line, "\r\n")] = 0;
    return line;
}

API(char, Window_confirm)(Window *w, const char *msg)
{
    char line[16];
    ask(w, "confirm", msg, "y/N", line, sizeof line);
    return !strcasecmp(line, "y") || !strcasecmp(line, "yes");
}

API(char *, Window_prompt)(Window *w, const char *msg, const char *def)
{
    char line[4096];
    ask(w, "prompt", msg, def ? def : "", line, sizeof line);
    return ret(*line ? line : def);
}
