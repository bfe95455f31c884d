/* Stand-in for the native fcast_sender_sdk core and the receivers it talks to; not the real
 * library. It keeps real state per object, decodes what the C# bindings encode, and answers as a
 * receiver would, through the callback tables the C# side registers.
 * Built by the project's build as libfcast_sender_sdk.so. */
#define _GNU_SOURCE
#include <arpa/inet.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdatomic.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct { uint64_t capacity, len; uint8_t *data; } RustBuffer;
typedef struct { int32_t len; uint8_t *data; } ForeignBytes;
typedef struct { int8_t code; RustBuffer error_buf; } RustCallStatus;

/* ---- memory and buffers ---- */

static void *xmalloc(size_t n) { void *p = malloc(n ? n : 1); if (!p) abort(); return p; }
static char *xstrndup(const void *s, size_t n) { char *p = xmalloc(n + 1); if (n) memcpy(p, s, n); p[n] = 0; return p; }
static char *xstrdup(const char *s) { return xstrndup(s, strlen(s)); }
static char *strf(const char *fmt, ...) __attribute__((format(printf, 1, 2)));
static char *strf(const char *fmt, ...) {
    va_list ap; char *s;
    va_start(ap, fmt);
    if (vasprintf(&s, fmt, ap) < 0) abort();
    va_end(ap);
    return s;
}

RustBuffer ffi_fcast_sender_sdk_rustbuffer_alloc(uint64_t size, RustCallStatus *st) {
    (void)st;
    RustBuffer b = { size, size, calloc(size ? size : 1, 1) };
    if (!b.data) abort();
    return b;
}
RustBuffer ffi_fcast_sender_sdk_rustbuffer_from_bytes(ForeignBytes f, RustCallStatus *st) {
    (void)st;
    size_t n = f.len > 0 ? (size_t)f.len : 0;
    RustBuffer b = { n, n, xmalloc(n) };
    if (n) memcpy(b.data, f.data, n);
    return b;
}
void ffi_fcast_sender_sdk_rustbuffer_free(RustBuffer b, RustCallStatus *st) { (void)st; free(b.data); }
RustBuffer ffi_fcast_sender_sdk_rustbuffer_reserve(RustBuffer b, uint64_t additional, RustCallStatus *st) {
    (void)st;
    if (b.len + additional > b.capacity) {
        b.capacity = b.len + additional;
        b.data = realloc(b.data, b.capacity ? b.capacity : 1);
        if (!b.data) abort();
    }
    return b;
}
uint32_t ffi_fcast_sender_sdk_uniffi_contract_version(void) { return 30; }

/* Writer: big-endian encoding into a growing buffer that becomes a RustBuffer. */
typedef struct { uint8_t *p; size_t n, cap; } wb_t;
static void wb_put(wb_t *w, const void *s, size_t k) {
    if (w->n + k > w->cap) {
        size_t c = w->cap ? w->cap * 2 : 64;
        while (c < w->n + k) c *= 2;
        if (!(w->p = realloc(w->p, c))) abort();
        w->cap = c;
    }
    if (k) memcpy(w->p + w->n, s, k);
    w->n += k;
}
static void wb_be(wb_t *w, uint64_t v, int k) {
    uint8_t b[8];
    for (int j = 0; j < k; j++) b[j] = (uint8_t)(v >> (8 * (k - 1 - j)));
    wb_put(w, b, k);
}
static void wb_f64(wb_t *w, double d) { uint64_t u; memcpy(&u, &d, 8); wb_be(w, u, 8); }
static void wb_str(wb_t *w, const char *s) { size_t n = strlen(s); wb_be(w, n, 4); wb_put(w, s, n); }
static void wb_ostr(wb_t *w, const char *s) { wb_be(w, s != NULL, 1); if (s) wb_str(w, s); }
static RustBuffer wb_done(wb_t *w) {
    if (!w->p) { w->p = xmalloc(1); w->cap = 1; }
    RustBuffer b = { w->cap, w->n, w->p };
    return b;
}
static RustBuffer rb_raw(const char *s) { wb_t w = {0}; wb_put(&w, s, strlen(s)); return wb_done(&w); }
static RustBuffer rb_i32(int32_t v) { wb_t w = {0}; wb_be(&w, (uint32_t)v, 4); return wb_done(&w); }
static RustBuffer rb_opt_u32(int64_t v) { /* v < 0: none */
    wb_t w = {0}; wb_be(&w, v >= 0, 1); if (v >= 0) wb_be(&w, (uint64_t)v, 4); return wb_done(&w);
}

/* Reader over an argument buffer; any short or odd read marks it bad. */
typedef struct { const uint8_t *p; size_t n, i; int bad; } rd_t;
static rd_t rd_of(RustBuffer b) { rd_t r = { b.data, b.data ? b.len : 0, 0, 0 }; return r; }
static const uint8_t *rd_take(rd_t *r, size_t k) {
    if (r->bad || r->n - r->i < k) { r->bad = 1; return NULL; }
    r->i += k;
    return r->p + r->i - k;
}
static uint64_t rd_be(rd_t *r, int k) {
    const uint8_t *q = rd_take(r, k); uint64_t v = 0;
    for (int j = 0; q && j < k; j++) v = v << 8 | q[j];
    return v;
}
static int32_t rd_i32(rd_t *r) { return (int32_t)(uint32_t)rd_be(r, 4); }
static double rd_f64(rd_t *r) { uint64_t u = rd_be(r, 8); double d; memcpy(&d, &u, 8); return d; }
static int rd_bool(rd_t *r) { uint64_t f = rd_be(r, 1); if (f > 1) r->bad = 1; return f == 1; }
static int rd_count(rd_t *r) {
    int32_t n = rd_i32(r);
    if (n < 0 || (size_t)n > r->n - r->i) { r->bad = 1; return 0; }
    return n;
}
static char *rd_str(rd_t *r) {
    int32_t n = rd_i32(r);
    const uint8_t *q = n >= 0 ? rd_take(r, (size_t)n) : NULL;
    if (!q) { r->bad = 1; return xstrdup(""); }
    return xstrndup(q, (size_t)n);
}
static char *rd_ostr(rd_t *r) { return rd_bool(r) ? rd_str(r) : NULL; }
static int rd_end(rd_t *r) { if (r->i != r->n) r->bad = 1; return !r->bad; }
static char *raw_str(RustBuffer b) { char *s = xstrndup(b.data, b.data ? b.len : 0); free(b.data); return s; }

/* ---- decoded values ---- */

typedef struct { int has; double v; } odbl;
static odbl rd_odbl(rd_t *r) { odbl d = {0, 0}; if (rd_bool(r)) { d.has = 1; d.v = rd_f64(r); } return d; }
static void wb_odbl(wb_t *w, odbl d) { wb_be(w, d.has, 1); if (d.has) wb_f64(w, d.v); }

typedef struct { int n; char **kv; } smap; /* kv[2i] key, kv[2i+1] value */
static smap rd_smap(rd_t *r) {
    smap m; m.n = rd_count(r); m.kv = xmalloc(sizeof(char *) * 2 * (size_t)m.n);
    for (int i = 0; i < 2 * m.n; i++) m.kv[i] = rd_str(r);
    return m;
}
static void wb_smap(wb_t *w, const smap *m) { wb_be(w, (uint32_t)m->n, 4); for (int i = 0; i < 2 * m->n; i++) wb_str(w, m->kv[i]); }
static void smap_free(smap *m) { for (int i = 0; m->kv && i < 2 * m->n; i++) free(m->kv[i]); free(m->kv); m->kv = NULL; m->n = 0; }

/* Option<Metadata> read into title / thumbnail (NULL = none). */
static void rd_meta(rd_t *r, char **title, char **thumb) { *title = *thumb = NULL; if (rd_bool(r)) { *title = rd_ostr(r); *thumb = rd_ostr(r); } }

/* MediaItem: loc 1 = MediaLocator.Url(url), 2 = MediaLocator.FCompanion(CompanionSource). */
typedef struct {
    char *ctype; int loc; char *url, *prov, *res, *cctype;
    odbl start, vol, speed; int has_hdr; smap hdr; char *title, *thumb;
} media_t;
static void rd_companion(rd_t *r, media_t *m) { m->prov = rd_str(r); m->res = rd_str(r); m->cctype = rd_str(r); }
static void media_free(media_t *m) {
    free(m->ctype); free(m->url); free(m->prov); free(m->res); free(m->cctype);
    smap_free(&m->hdr); free(m->title); free(m->thumb);
    memset(m, 0, sizeof *m);
}
static void rd_media(rd_t *r, media_t *m) {
    memset(m, 0, sizeof *m);
    m->ctype = rd_str(r);
    m->loc = rd_i32(r);
    if (m->loc == 1) m->url = rd_str(r);
    else if (m->loc == 2) rd_companion(r, m);
    else r->bad = 1;
    m->start = rd_odbl(r); m->vol = rd_odbl(r); m->speed = rd_odbl(r);
    if ((m->has_hdr = rd_bool(r))) m->hdr = rd_smap(r);
    m->title = rd_ostr(r); m->thumb = rd_ostr(r);
}
/* QueueItem -> the MediaItem a queue entry holds. */
static void rd_qitem(rd_t *r, media_t *m) {
    memset(m, 0, sizeof *m);
    m->loc = rd_i32(r);
    if (m->loc == 1) {
        m->url = rd_str(r); m->ctype = rd_str(r); rd_meta(r, &m->title, &m->thumb);
        if ((m->has_hdr = rd_bool(r))) m->hdr = rd_smap(r);
    } else if (m->loc == 2) {
        m->ctype = rd_str(r); rd_companion(r, m); rd_meta(r, &m->title, &m->thumb);
    } else r->bad = 1;
}
static void wb_media(wb_t *w, const media_t *m) {
    wb_str(w, m->ctype);
    wb_be(w, (uint32_t)m->loc, 4);
    if (m->loc == 1) wb_str(w, m->url);
    else { wb_str(w, m->prov); wb_str(w, m->res); wb_str(w, m->cctype); }
    wb_odbl(w, m->start); wb_odbl(w, m->vol); wb_odbl(w, m->speed);
    wb_be(w, m->has_hdr, 1); if (m->has_hdr) wb_smap(w, &m->hdr);
    wb_ostr(w, m->title); wb_ostr(w, m->thumb);
}

typedef struct { media_t m; odbl dur; } qent_t;
typedef struct { char *ctype, *loc; odbl start; } pl_t;
static void pl_free(pl_t *p, int n) { for (int i = 0; i < n; i++) { free(p[i].ctype); free(p[i].loc); } free(p); }
static void q_free(qent_t *q, int n) { for (int i = 0; i < n; i++) media_free(&q[i].m); free(q); }

typedef struct { int v6; uint8_t o[16]; uint32_t scope; } ip_t;
static void rd_ip(rd_t *r, ip_t *a) {
    memset(a, 0, sizeof *a);
    int32_t t = rd_i32(r);
    const uint8_t *q = rd_take(r, t == 2 ? 16 : 4);
    if (q) memcpy(a->o, q, t == 2 ? 16 : 4);
    if (t == 2) { a->v6 = 1; a->scope = (uint32_t)rd_be(r, 4); } else if (t != 1) r->bad = 1;
}
static void wb_ip(wb_t *w, const ip_t *a) {
    wb_be(w, a->v6 ? 2 : 1, 4);
    wb_put(w, a->o, a->v6 ? 16 : 4);
    if (a->v6) wb_be(w, a->scope, 4);
}
static int parse_ip(const char *s, ip_t *a, int family) { /* family 0: either */
    memset(a, 0, sizeof *a);
    if (family != AF_INET6 && inet_pton(AF_INET, s, a->o) == 1) return 1;
    if (family != AF_INET && inet_pton(AF_INET6, s, a->o) == 1) { a->v6 = 1; return 1; }
    return 0;
}
static void ip_text(const ip_t *a, char out[64]) {
    char t[INET6_ADDRSTRLEN];
    inet_ntop(a->v6 ? AF_INET6 : AF_INET, a->o, t, sizeof t);
    snprintf(out, 64, a->v6 ? "[%s]" : "%s", t);
}

enum { PROTO_CHROMECAST = 1, PROTO_FCAST = 2 };
static const char *proto_name(int p) { return p == PROTO_CHROMECAST ? "Chromecast" : "FCast"; }
typedef struct { char *name; int proto; ip_t *addrs; int naddr; uint16_t port; smap txt; } dinfo_t;
static void rd_dinfo(rd_t *r, dinfo_t *d) {
    d->name = rd_str(r);
    d->proto = rd_i32(r);
    if (d->proto != PROTO_CHROMECAST && d->proto != PROTO_FCAST) r->bad = 1;
    d->naddr = rd_count(r);
    d->addrs = xmalloc(sizeof(ip_t) * (size_t)d->naddr);
    for (int i = 0; i < d->naddr; i++) rd_ip(r, &d->addrs[i]);
    d->port = (uint16_t)rd_be(r, 2);
    d->txt = rd_smap(r);
}
static void wb_addrs(wb_t *w, const dinfo_t *d) { wb_be(w, (uint32_t)d->naddr, 4); for (int i = 0; i < d->naddr; i++) wb_ip(w, &d->addrs[i]); }
static void wb_dinfo(wb_t *w, const dinfo_t *d) {
    wb_str(w, d->name); wb_be(w, (uint32_t)d->proto, 4); wb_addrs(w, d); wb_be(w, d->port, 2); wb_smap(w, &d->txt);
}
static void dinfo_free(dinfo_t *d) { free(d->name); free(d->addrs); smap_free(&d->txt); memset(d, 0, sizeof *d); }

/* ---- status and errors ---- */

static void set_err(RustCallStatus *st, int code, int32_t tag, const char *msg) {
    wb_t w = {0};
    if (code == 1) { wb_be(&w, (uint32_t)tag, 4); wb_str(&w, msg); } else wb_put(&w, msg, strlen(msg));
    if (!st) { free(w.p); return; }
    st->code = (int8_t)code;
    st->error_buf = wb_done(&w);
}
enum { E_NOT_CONNECTED = 1, E_MISSING_ADDRESSES, E_ALREADY_CONNECTED, E_UNSUPPORTED_FEATURE };

/* ---- callback tables registered by C# ---- */

typedef void (*cb_free)(uint64_t);
typedef uint64_t (*cb_clone)(uint64_t);
typedef void (*cb_none)(uint64_t, void *, RustCallStatus *);
typedef void (*cb_dbl)(uint64_t, double, void *, RustCallStatus *);
typedef void (*cb_u64)(uint64_t, uint64_t, void *, RustCallStatus *);
typedef void (*cb_buf)(uint64_t, RustBuffer, void *, RustCallStatus *);
typedef void (*cb_buf2)(uint64_t, RustBuffer, RustBuffer, void *, RustCallStatus *);
typedef void (*cb_buf3)(uint64_t, RustBuffer, RustBuffer, RustBuffer, void *, RustCallStatus *);

typedef struct { cb_free free; cb_clone clone; void *m[14]; } dev_vt; /* slots: the EV_* order */
typedef struct { cb_free free; cb_clone clone; cb_buf available, removed, changed; } disc_vt;
typedef struct { cb_free free; cb_clone clone; cb_u64 set_offer_sink; cb_buf on_answer_received; } sig_vt;
typedef struct { cb_free free; cb_clone clone; cb_buf3 log; } log_vt;
static const dev_vt *g_dev_vt;
static const disc_vt *g_disc_vt;
static const sig_vt *g_sig_vt;
static const log_vt *g_log_vt;

void uniffi_fcast_sender_sdk_fn_init_callback_vtable_deviceeventhandler(const dev_vt *vt) { g_dev_vt = vt; }
void uniffi_fcast_sender_sdk_fn_init_callback_vtable_devicediscoverereventhandler(const disc_vt *vt) { g_disc_vt = vt; }
void uniffi_fcast_sender_sdk_fn_init_callback_vtable_fwrtcsignaller(const sig_vt *vt) { g_sig_vt = vt; }
void uniffi_fcast_sender_sdk_fn_init_callback_vtable_loghandler(const log_vt *vt) { g_log_vt = vt; }

static void cb_done(RustCallStatus *st) { free(st->error_buf.data); } /* callback errors are ignored */
static void release_handle(cb_free fr, uint64_t h) { if (fr && h) fr(h); }

/* A C# handler handle shared by its holder and the calls in flight; released when the last drops it. */
typedef struct { atomic_int refs; uint64_t h; cb_free release; } fh_t;
static fh_t *fh_new(uint64_t h, cb_free release) {
    fh_t *f = xmalloc(sizeof *f); atomic_init(&f->refs, 1); f->h = h; f->release = release; return f;
}
static fh_t *fh_get(fh_t *f) { if (f) atomic_fetch_add(&f->refs, 1); return f; }
static void fh_put(fh_t *f) { if (f && atomic_fetch_sub(&f->refs, 1) == 1) { release_handle(f->release, f->h); free(f); } }

/* ---- logging ---- */

enum { L_ERROR = 1, L_WARN, L_INFO, L_DEBUG };
static pthread_mutex_t g_log_mu = PTHREAD_MUTEX_INITIALIZER;
static fh_t *g_logger;

static void slog(int level, const char *module, const char *fmt, ...) __attribute__((format(printf, 3, 4)));
static void slog(int level, const char *module, const char *fmt, ...) {
    pthread_mutex_lock(&g_log_mu);
    fh_t *h = fh_get(g_logger);
    pthread_mutex_unlock(&g_log_mu);
    if (!h) return;
    va_list ap; char *msg, *tag = strf("fcast_sender_sdk::%s", module);
    va_start(ap, fmt);
    if (vasprintf(&msg, fmt, ap) < 0) abort();
    va_end(ap);
    RustCallStatus st = {0};
    g_log_vt->log(h->h, rb_i32(level), rb_raw(tag), rb_raw(msg), NULL, &st);
    cb_done(&st);
    free(tag); free(msg);
    fh_put(h);
}

void uniffi_fcast_sender_sdk_fn_func_init_custom_logger(uint64_t handler, RustCallStatus *st) {
    (void)st;
    pthread_mutex_lock(&g_log_mu);
    int first = !g_logger && g_log_vt;
    if (first) g_logger = fh_new(handler, g_log_vt->free);
    pthread_mutex_unlock(&g_log_mu);
    if (!first) release_handle(g_log_vt ? g_log_vt->free : NULL, handler);
}

/* ---- objects: reference-counted structs whose address is the handle ---- */

typedef struct obj { atomic_int refs; void (*destroy)(struct obj *); } obj_t;
static obj_t *obj_of(uint64_t h, RustCallStatus *st) {
    if (!h) set_err(st, 2, 0, "null object handle");
    return (obj_t *)(uintptr_t)h;
}
static void obj_init(obj_t *o, void (*destroy)(obj_t *)) { atomic_init(&o->refs, 1); o->destroy = destroy; }
static void obj_put(obj_t *o) { if (o && atomic_fetch_sub(&o->refs, 1) == 1) o->destroy(o); }
static uint64_t obj_clone(uint64_t h, RustCallStatus *st) { obj_t *o = obj_of(h, st); if (o) atomic_fetch_add(&o->refs, 1); return h; }
static void obj_free(uint64_t h, RustCallStatus *st) { obj_put(obj_of(h, st)); }

/* ---- devices ---- */

enum { F_SET_VOLUME = 1, F_SET_SPEED, F_LOAD_URL, F_LOAD_CONTENT, F_LOAD_VIDEO, F_LOAD_IMAGE, F_LOAD_PLAYLIST,
       F_LOAD_COMPANION, F_PLAYLIST_NAV, F_QUEUE, F_SUBTITLES, F_TRACK_SELECTION, F_MIRRORING, F_PROGRESS_INTERVAL };
static const char *const feature_names[] = { "", "SetVolume", "SetSpeed", "LoadUrl", "LoadContent", "LoadVideo",
    "LoadImage", "LoadPlaylist", "LoadCompanionResource", "PlaylistNavigation", "Queue", "Subtitles",
    "TrackSelection", "MirroringSession", "ProgressUpdateInterval" };
#define BIT(f) (1u << (f))
/* What a device of the protocol lacks: a Chromecast has no FCompanion sources and no mirroring. */
static unsigned lacking(int proto) { return proto == PROTO_CHROMECAST ? BIT(F_LOAD_COMPANION) | BIT(F_MIRRORING) : 0; }

enum { R_RESOURCE_NOT_FOUND = 2, R_SEEK_OUT_OF_RANGE, R_VOLUME_OUT_OF_RANGE, R_RATE_OUT_OF_RANGE,
       R_INVALID_STATE = 8, R_QUEUE_POSITION_OUT_OF_RANGE, R_QUEUE_REMOVE_PLAYING_ITEM };
static const char *const receiver_error_names[] = { "", "InvalidOpcode", "ResourceNotFound", "SeekOutOfRange",
    "VolumeOutOfRange", "RateOutOfRange", "UnsupportedFormat", "MalformedBody", "InvalidState",
    "QueuePositionOutOfRange", "QueueRemovePlayingItem" };
enum { PS_IDLE = 1, PS_PLAYING = 3, PS_PAUSED = 4 };
enum { CS_DISCONNECTED = 1, CS_CONNECTING = 2, CS_CONNECTED = 4 };
enum { TT_SUBTITLE = 3 };

typedef struct { uint32_t id; char *title; int type; } track_t;
typedef struct device {
    obj_t o;
    pthread_mutex_t mu;
    dinfo_t info;
    int connected; fh_t *handler; uint64_t reconnect_ms;
    int has_interval; uint64_t interval_ms;
    pl_t *pl; int npl, plidx;
    qent_t *q; int nq, qcur, autoplay;           /* qcur -1: no current item */
    track_t *tr; int ntr; int64_t sel[4];        /* selected track per MediaTrackType, -1: none */
    uint32_t next_track, next_companion;
} device;

static void device_destroy(obj_t *o) {
    device *d = (device *)o;
    dinfo_free(&d->info);
    pl_free(d->pl, d->npl);
    q_free(d->q, d->nq);
    for (int i = 0; i < d->ntr; i++) free(d->tr[i].title);
    free(d->tr);
    fh_put(d->handler);
    pthread_mutex_destroy(&d->mu);
    free(d);
}
static device *device_new(dinfo_t *info) {
    device *d = calloc(1, sizeof *d);
    if (!d) abort();
    obj_init(&d->o, device_destroy);
    pthread_mutex_init(&d->mu, NULL);
    d->info = *info;
    d->qcur = -1;
    d->sel[1] = d->sel[2] = d->sel[3] = -1;
    d->next_track = d->next_companion = 1;
    return d;
}

/* Events gathered under the device lock, delivered after it is released. */
enum { EV_CONNECTION_STATE, EV_VOLUME, EV_TIME, EV_PLAYBACK_STATE, EV_DURATION, EV_SPEED, EV_SOURCE,
       EV_PLAYBACK_STOPPED, EV_PLAYBACK_ERROR, EV_TRACKS_AVAILABLE, EV_TRACK_SELECTED, EV_TRACKS_CHANGED,
       EV_QUEUE, EV_COMMAND_ERROR };
typedef struct { int kind; RustBuffer a, b; double d; } ev_t;
typedef struct { ev_t v[8]; int n; } evs_t;
static void ev_push(evs_t *e, int kind, RustBuffer a, RustBuffer b, double d) {
    if (e->n == 8) abort();
    ev_t x = { kind, a, b, d };
    e->v[e->n++] = x;
}
static const RustBuffer NOBUF;
static void ev_buf(evs_t *e, int kind, RustBuffer a) { ev_push(e, kind, a, NOBUF, 0); }
static void ev_dbl(evs_t *e, int kind, double d) { ev_push(e, kind, NOBUF, NOBUF, d); }
static void fire(fh_t *h, evs_t *e) {
    const dev_vt *vt = g_dev_vt;
    for (int i = 0; i < e->n; i++) {
        ev_t *x = &e->v[i];
        RustCallStatus st = {0};
        void *fn = vt && h ? vt->m[x->kind] : NULL;
        if (!fn) { free(x->a.data); free(x->b.data); continue; }
        switch (x->kind) {
        case EV_VOLUME: case EV_TIME: case EV_DURATION: case EV_SPEED: ((cb_dbl)fn)(h->h, x->d, NULL, &st); break;
        case EV_PLAYBACK_STOPPED: ((cb_none)fn)(h->h, NULL, &st); break;
        case EV_TRACK_SELECTED: ((cb_buf2)fn)(h->h, x->a, x->b, NULL, &st); break;
        default: ((cb_buf)fn)(h->h, x->a, NULL, &st); break;
        }
        cb_done(&st);
    }
    e->n = 0;
}

static RustBuffer src_url(const char *url, const char *ctype) {
    wb_t w = {0}; wb_be(&w, 1, 4); wb_str(&w, url); wb_str(&w, ctype); return wb_done(&w);
}
static RustBuffer src_content(const char *content) { wb_t w = {0}; wb_be(&w, 2, 4); wb_str(&w, content); return wb_done(&w); }
static RustBuffer src_companion(device *d, const char *ctype) {
    wb_t w = {0}; wb_be(&w, 3, 4); wb_be(&w, d->next_companion++, 4); wb_str(&w, ctype); return wb_done(&w);
}
static RustBuffer src_media(device *d, const media_t *m) { return m->loc == 1 ? src_url(m->url, m->ctype) : src_companion(d, m->ctype); }
static RustBuffer enc_queue(const device *d) {
    wb_t w = {0};
    wb_be(&w, (uint32_t)d->nq, 4);
    for (int i = 0; i < d->nq; i++) { wb_media(&w, &d->q[i].m); wb_odbl(&w, d->q[i].dur); }
    wb_be(&w, d->qcur >= 0, 1); if (d->qcur >= 0) wb_be(&w, (uint32_t)d->qcur, 4);
    wb_be(&w, d->autoplay != 0, 1);
    return wb_done(&w);
}
static void wb_tracks(wb_t *w, const device *d) {
    wb_be(w, (uint32_t)d->ntr, 4);
    for (int i = 0; i < d->ntr; i++) {
        wb_be(w, d->tr[i].id, 4); wb_ostr(w, d->tr[i].title); wb_str(w, "und"); wb_be(w, (uint32_t)d->tr[i].type, 4);
    }
}
static RustBuffer enc_tracks(const device *d) { wb_t w = {0}; wb_tracks(&w, d); return wb_done(&w); }
static RustBuffer enc_tracklist(const device *d) {
    wb_t w = {0}; wb_tracks(&w, d);
    for (int t = 1; t <= 3; t++) { wb_be(&w, d->sel[t] >= 0, 1); if (d->sel[t] >= 0) wb_be(&w, (uint64_t)d->sel[t], 4); }
    return wb_done(&w);
}

/* A command: feature check, then the connection check, then the receiver's answer as events. */
typedef struct { device *d; evs_t ev; int rerr; char *what; } cmd_t;
static int cmd_begin(cmd_t *c, device *d, RustCallStatus *st, unsigned need, char *what) {
    memset(c, 0, sizeof *c);
    c->d = d; c->what = what;
    char *msg = NULL; int err = 0;
    pthread_mutex_lock(&d->mu);
    unsigned miss = need & lacking(d->info.proto);
    if (miss) {
        err = E_UNSUPPORTED_FEATURE;
        msg = strf("%s is not supported by %s device '%s'", feature_names[__builtin_ctz(miss)],
                   proto_name(d->info.proto), d->info.name);
    } else if (!d->connected) {
        err = E_NOT_CONNECTED;
        msg = strf("device '%s' is not connected", d->info.name);
    }
    if (!err) return 1;
    pthread_mutex_unlock(&d->mu);
    set_err(st, 1, err, msg);
    slog(L_ERROR, "device", "%s failed: %s", what, msg);
    free(msg); free(what);
    return 0;
}
static void cmd_end(cmd_t *c) {
    device *d = c->d;
    if (c->rerr) ev_buf(&c->ev, EV_COMMAND_ERROR, rb_i32(c->rerr));
    fh_t *h = fh_get(d->handler);
    char *line = strf("%s on '%s'", c->what, d->info.name);
    pthread_mutex_unlock(&d->mu);
    if (c->rerr) slog(L_ERROR, "device", "%s: receiver answered %s", line, receiver_error_names[c->rerr]);
    else slog(L_DEBUG, "device", "%s", line);
    fire(h, &c->ev);
    fh_put(h);
    free(line); free(c->what);
}
static void malformed(RustCallStatus *st, const char *module, const char *what) {
    char *msg = strf("malformed %s argument", what);
    set_err(st, 2, 0, msg);
    slog(L_ERROR, module, "%s", msg);
    free(msg);
}

static RustBuffer d_casting_protocol(device *d, RustCallStatus *st) {
    (void)st; pthread_mutex_lock(&d->mu); int p = d->info.proto; pthread_mutex_unlock(&d->mu); return rb_i32(p);
}
static int8_t d_is_ready(device *d, RustCallStatus *st) {
    (void)st;
    pthread_mutex_lock(&d->mu);
    int ok = d->info.name[0] && d->info.naddr > 0 && d->info.port != 0;
    pthread_mutex_unlock(&d->mu);
    return (int8_t)ok;
}
static int8_t d_supports_feature(device *d, RustBuffer f, RustCallStatus *st) {
    rd_t r = rd_of(f); int32_t tag = rd_i32(&r); int ok = rd_end(&r) && tag >= 1 && tag <= F_PROGRESS_INTERVAL;
    free(f.data);
    if (!ok) { malformed(st, "device", "feature"); return 0; }
    pthread_mutex_lock(&d->mu); unsigned lack = lacking(d->info.proto); pthread_mutex_unlock(&d->mu);
    return !(lack & BIT(tag));
}
static RustBuffer d_name(device *d, RustCallStatus *st) {
    (void)st; pthread_mutex_lock(&d->mu); RustBuffer b = rb_raw(d->info.name); pthread_mutex_unlock(&d->mu); return b;
}
static void d_set_name(device *d, RustBuffer name, RustCallStatus *st) {
    (void)st; char *s = raw_str(name);
    pthread_mutex_lock(&d->mu); free(d->info.name); d->info.name = s; pthread_mutex_unlock(&d->mu);
}
static RustBuffer d_get_device_info(device *d, RustCallStatus *st) {
    (void)st; wb_t w = {0};
    pthread_mutex_lock(&d->mu); wb_dinfo(&w, &d->info); pthread_mutex_unlock(&d->mu);
    return wb_done(&w);
}
static RustBuffer d_get_addresses(device *d, RustCallStatus *st) {
    (void)st; wb_t w = {0};
    pthread_mutex_lock(&d->mu); wb_addrs(&w, &d->info); pthread_mutex_unlock(&d->mu);
    return wb_done(&w);
}
static void d_set_addresses(device *d, RustBuffer b, RustCallStatus *st) {
    rd_t r = rd_of(b); int n = rd_count(&r);
    ip_t *a = xmalloc(sizeof(ip_t) * (size_t)n);
    for (int i = 0; i < n; i++) rd_ip(&r, &a[i]);
    int ok = rd_end(&r); free(b.data);
    if (!ok) { free(a); malformed(st, "device", "addresses"); return; }
    pthread_mutex_lock(&d->mu); free(d->info.addrs); d->info.addrs = a; d->info.naddr = n; pthread_mutex_unlock(&d->mu);
}
static uint16_t d_get_port(device *d, RustCallStatus *st) {
    (void)st; pthread_mutex_lock(&d->mu); uint16_t p = d->info.port; pthread_mutex_unlock(&d->mu); return p;
}
static void d_set_port(device *d, uint16_t port, RustCallStatus *st) {
    (void)st; pthread_mutex_lock(&d->mu); d->info.port = port; pthread_mutex_unlock(&d->mu);
}

static void d_connect(device *d, RustBuffer app, uint64_t handler, uint64_t reconnect_ms, RustCallStatus *st) {
    rd_t r = rd_of(app); char *an = NULL, *av = NULL, *adn = NULL;
    if (rd_bool(&r)) { an = rd_str(&r); av = rd_str(&r); adn = rd_str(&r); }
    int ok = rd_end(&r); free(app.data);
    cb_free hfree = g_dev_vt ? g_dev_vt->free : NULL;
    if (!ok) { free(an); free(av); free(adn); release_handle(hfree, handler); malformed(st, "device", "application info"); return; }
    char *as = an ? strf(" as %s %s (%s)", adn, av, an) : xstrdup("");
    free(an); free(av); free(adn);
    pthread_mutex_lock(&d->mu);
    int err = d->connected ? E_ALREADY_CONNECTED : d->info.naddr == 0 ? E_MISSING_ADDRESSES : 0;
    if (err) {
        char *msg = strf(err == E_ALREADY_CONNECTED ? "device '%s' is already connected" : "device '%s' has no address",
                         d->info.name);
        pthread_mutex_unlock(&d->mu);
        set_err(st, 1, err, msg);
        slog(L_ERROR, "device", "connect failed: %s", msg);
        free(msg); free(as);
        release_handle(hfree, handler);
        return;
    }
    d->connected = 1;
    d->handler = fh_new(handler, hfree);
    d->reconnect_ms = reconnect_ms;
    evs_t ev = {0};
    ev_buf(&ev, EV_CONNECTION_STATE, rb_i32(CS_CONNECTING));
    wb_t w = {0}; wb_be(&w, CS_CONNECTED, 4); wb_ip(&w, &d->info.addrs[0]);
    ev_buf(&ev, EV_CONNECTION_STATE, wb_done(&w));
    char addr[64]; ip_text(&d->info.addrs[0], addr);
    char *line = strf("connected to %s device '%s' at %s:%u%s (reconnect interval %llu ms)", proto_name(d->info.proto),
                      d->info.name, addr, d->info.port, as, (unsigned long long)reconnect_ms);
    fh_t *h = fh_get(d->handler);
    pthread_mutex_unlock(&d->mu);
    slog(L_INFO, "device", "%s", line);
    fire(h, &ev);
    fh_put(h);
    free(line); free(as);
}
static void d_disconnect(device *d, RustCallStatus *st) {
    cmd_t c;
    if (!cmd_begin(&c, d, st, 0, xstrdup("disconnect"))) return;
    fh_t *h = d->handler;
    d->handler = NULL; d->connected = 0;
    char *line = strf("disconnected from '%s'", d->info.name);
    pthread_mutex_unlock(&d->mu);
    slog(L_INFO, "device", "%s", line);
    ev_buf(&c.ev, EV_CONNECTION_STATE, rb_i32(CS_DISCONNECTED));
    fire(h, &c.ev);
    fh_put(h); /* the device's hold on the handler: released here */
    free(line); free(c.what);
}

static void d_seek(device *d, double t, RustCallStatus *st) {
    cmd_t c;
    if (!cmd_begin(&c, d, st, 0, strf("seek to %g s", t))) return;
    if (!(t >= 0)) c.rerr = R_SEEK_OUT_OF_RANGE; else ev_dbl(&c.ev, EV_TIME, t);
    cmd_end(&c);
}
static void d_playback(device *d, RustCallStatus *st, int state, const char *what) {
    cmd_t c;
    if (!cmd_begin(&c, d, st, 0, xstrdup(what))) return;
    if (state == PS_IDLE) ev_push(&c.ev, EV_PLAYBACK_STOPPED, NOBUF, NOBUF, 0);
    ev_buf(&c.ev, EV_PLAYBACK_STATE, rb_i32(state));
    cmd_end(&c);
}
static void d_stop_playback(device *d, RustCallStatus *st) { d_playback(d, st, PS_IDLE, "stop playback"); }
static void d_pause_playback(device *d, RustCallStatus *st) { d_playback(d, st, PS_PAUSED, "pause playback"); }
static void d_resume_playback(device *d, RustCallStatus *st) { d_playback(d, st, PS_PLAYING, "resume playback"); }
static void d_change_volume(device *d, double v, RustCallStatus *st) {
    cmd_t c;
    if (!cmd_begin(&c, d, st, BIT(F_SET_VOLUME), strf("change volume to %g", v))) return;
    if (!(v >= 0 && v <= 1)) c.rerr = R_VOLUME_OUT_OF_RANGE; else ev_dbl(&c.ev, EV_VOLUME, v);
    cmd_end(&c);
}
static void d_change_speed(device *d, double s, RustCallStatus *st) {
    cmd_t c;
    if (!cmd_begin(&c, d, st, BIT(F_SET_SPEED), strf("change speed to %g", s))) return;
    if (!(s > 0)) c.rerr = R_RATE_OUT_OF_RANGE; else ev_dbl(&c.ev, EV_SPEED, s);
    cmd_end(&c);
}
static void d_set_progress_update_interval(device *d, uint64_t ms, RustCallStatus *st) {
    cmd_t c;
    if (!cmd_begin(&c, d, st, BIT(F_PROGRESS_INTERVAL), strf("set progress update interval to %llu ms", (unsigned long long)ms))) return;
    d->has_interval = 1; d->interval_ms = ms;
    cmd_end(&c);
}

/* Playlist navigation: step -1 / +1 from the current item, or step 0 with an absolute index. */
static void d_playlist_move(device *d, RustCallStatus *st, int step, uint32_t index, char *what) {
    cmd_t c;
    if (!cmd_begin(&c, d, st, BIT(F_PLAYLIST_NAV), what)) return;
    int64_t to = step ? (int64_t)d->plidx + step : (int64_t)index;
    if (!d->npl) c.rerr = R_INVALID_STATE;
    else if (to < 0 || to >= d->npl) c.rerr = R_RESOURCE_NOT_FOUND;
    else { d->plidx = (int)to; ev_buf(&c.ev, EV_SOURCE, src_url(d->pl[to].loc, d->pl[to].ctype)); }
    cmd_end(&c);
}
static void d_playlist_item_next(device *d, RustCallStatus *st) { d_playlist_move(d, st, 1, 0, xstrdup("next playlist item")); }
static void d_playlist_item_previous(device *d, RustCallStatus *st) { d_playlist_move(d, st, -1, 0, xstrdup("previous playlist item")); }
static void d_set_playlist_item_index(device *d, uint32_t i, RustCallStatus *st) { d_playlist_move(d, st, 0, i, strf("playlist item %u", i)); }

/* LoadRequest, decoded. */
enum { LR_URL = 1, LR_CONTENT, LR_VIDEO, LR_IMAGE, LR_PLAYLIST, LR_COMPANION, LR_QUEUE };
static const char *const load_names[] = { "", "Url", "Content", "Video", "Image", "Playlist", "CompanionResource", "Queue" };
typedef struct {
    int kind; media_t m;            /* m.ctype, m.url (or content), companion fields, title/thumb, headers */
    odbl resume; pl_t *pl; int npl; media_t *items; int nitems; int has_start; uint8_t start;
} load_t;
static void rd_load(rd_t *r, load_t *l) {
    memset(l, 0, sizeof *l);
    media_t *m = &l->m;
    l->kind = rd_i32(r);
    switch (l->kind) {
    case LR_URL: case LR_CONTENT: case LR_VIDEO: case LR_IMAGE:
        m->ctype = rd_str(r); m->url = rd_str(r);
        if (l->kind == LR_URL) l->resume = rd_odbl(r);
        else if (l->kind != LR_IMAGE) { l->resume.has = 1; l->resume.v = rd_f64(r); }
        if (l->kind != LR_IMAGE) { m->speed = rd_odbl(r); m->vol = rd_odbl(r); }
        rd_meta(r, &m->title, &m->thumb);
        if ((m->has_hdr = rd_bool(r))) m->hdr = rd_smap(r);
        break;
    case LR_PLAYLIST:
        l->npl = rd_count(r); l->pl = xmalloc(sizeof(pl_t) * (size_t)l->npl);
        for (int i = 0; i < l->npl; i++) { l->pl[i].ctype = rd_str(r); l->pl[i].loc = rd_str(r); l->pl[i].start = rd_odbl(r); }
        break;
    case LR_COMPANION:
        m->ctype = rd_str(r); rd_companion(r, m);
        l->resume = rd_odbl(r); m->speed = rd_odbl(r); m->vol = rd_odbl(r);
        rd_meta(r, &m->title, &m->thumb);
        break;
    case LR_QUEUE:
        l->nitems = rd_count(r); l->items = calloc((size_t)l->nitems + 1, sizeof(media_t));
        for (int i = 0; i < l->nitems; i++) rd_qitem(r, &l->items[i]);
        if ((l->has_start = rd_bool(r))) l->start = (uint8_t)rd_be(r, 1);
        break;
    default: r->bad = 1;
    }
}
static void load_free(load_t *l) {
    media_free(&l->m); pl_free(l->pl, l->npl);
    for (int i = 0; i < l->nitems; i++) media_free(&l->items[i]);
    free(l->items);
}
static unsigned companion_need(const media_t *m, int n) {
    for (int i = 0; i < n; i++) if (m[i].loc == 2) return BIT(F_LOAD_COMPANION);
    return 0;
}
static void q_replace(device *d, qent_t *q, int n, int cur, int autoplay) {
    q_free(d->q, d->nq);
    d->q = q; d->nq = n; d->qcur = cur; d->autoplay = autoplay;
}

static void d_load(device *d, RustBuffer req, RustBuffer iv, RustCallStatus *st) {
    load_t l; rd_t r = rd_of(req); rd_load(&r, &l);
    int ok = rd_end(&r); free(req.data);
    rd_t ri = rd_of(iv); int has_iv = rd_bool(&ri); uint64_t iv_ms = has_iv ? rd_be(&ri, 8) : 0;
    ok = rd_end(&ri) && ok; free(iv.data);
    if (!ok) { load_free(&l); malformed(st, "device", "load request"); return; }
    static const int feature_of[] = { 0, F_LOAD_URL, F_LOAD_CONTENT, F_LOAD_VIDEO, F_LOAD_IMAGE, F_LOAD_PLAYLIST,
                                      F_LOAD_COMPANION, F_QUEUE };
    media_t *m = &l.m;
    unsigned need = BIT(feature_of[l.kind]) | companion_need(l.items, l.nitems)
        | (m->vol.has ? BIT(F_SET_VOLUME) : 0) | (m->speed.has ? BIT(F_SET_SPEED) : 0);
    char *what = l.kind == LR_PLAYLIST ? strf("load Playlist of %d items", l.npl)
        : l.kind == LR_QUEUE ? strf("load Queue of %d items", l.nitems)
        : l.kind == LR_COMPANION ? strf("load CompanionResource %s/%s (%s)", m->prov, m->res, m->ctype)
        : l.kind == LR_CONTENT ? strf("load Content (%s)", m->ctype)
        : strf("load %s %s (%s)", load_names[l.kind], m->url, m->ctype);
    if (has_iv) { char *w = strf("%s, progress updates every %llu ms", what, (unsigned long long)iv_ms); free(what); what = w; }
    cmd_t c;
    if (!cmd_begin(&c, d, st, need, what)) { load_free(&l); return; }
    if (has_iv) { d->has_interval = 1; d->interval_ms = iv_ms; }
    double time = l.resume.has ? l.resume.v : 0;
    RustBuffer src = NOBUF; int queue_changed = 0;
    switch (l.kind) {
    case LR_PLAYLIST:
        if (!l.npl) { c.rerr = R_RESOURCE_NOT_FOUND; break; }
        pl_free(d->pl, d->npl);
        d->pl = l.pl; d->npl = l.npl; d->plidx = 0; l.pl = NULL; l.npl = 0;
        src = src_url(d->pl[0].loc, d->pl[0].ctype);
        time = d->pl[0].start.has ? d->pl[0].start.v : 0;
        break;
    case LR_QUEUE: {
        int start = l.has_start ? l.start : 0;
        if (start >= l.nitems) { c.rerr = R_QUEUE_POSITION_OUT_OF_RANGE; break; }
        qent_t *q = calloc((size_t)l.nitems, sizeof *q);
        if (!q) abort();
        for (int i = 0; i < l.nitems; i++) q[i].m = l.items[i];
        q_replace(d, q, l.nitems, start, 1);
        free(l.items); l.items = NULL; l.nitems = 0;
        src = src_media(d, &d->q[start].m);
        time = d->q[start].m.start.has ? d->q[start].m.start.v : 0;
        queue_changed = 1;
        break;
    }
    case LR_CONTENT: src = src_content(m->url); break;
    case LR_COMPANION: src = src_companion(d, m->ctype); break;
    default: src = src_url(m->url, m->ctype); break;
    }
    if (!c.rerr) {
        if (l.kind != LR_PLAYLIST) { pl_free(d->pl, d->npl); d->pl = NULL; d->npl = d->plidx = 0; }
        ev_buf(&c.ev, EV_SOURCE, src);
        if (queue_changed) ev_buf(&c.ev, EV_QUEUE, enc_queue(d));
        ev_buf(&c.ev, EV_PLAYBACK_STATE, rb_i32(PS_PLAYING));
        ev_dbl(&c.ev, EV_TIME, time);
        if (m->vol.has) ev_dbl(&c.ev, EV_VOLUME, m->vol.v);
        if (m->speed.has) ev_dbl(&c.ev, EV_SPEED, m->speed.v);
    }
    load_free(&l);
    cmd_end(&c);
}

/* QueuePosition: tag 1 Front, 2 Back, 3 Index(u8). */
static void rd_pos(RustBuffer b, int *tag, int *idx, int *ok) {
    rd_t r = rd_of(b);
    *tag = rd_i32(&r); *idx = *tag == 3 ? (int)rd_be(&r, 1) : 0;
    if (*tag < 1 || *tag > 3) r.bad = 1;
    *ok = rd_end(&r) && *ok;
    free(b.data);
}
/* The index a position names in a queue of n entries (insert: a slot 0..n), or -1 when out of range. */
static int pos_index(int tag, int idx, int n, int insert) {
    int i = tag == 1 ? 0 : tag == 2 ? (insert ? n : n - 1) : idx;
    return i >= 0 && i < n + insert ? i : -1;
}
static char *pos_text(int tag, int idx) { return tag == 1 ? xstrdup("front") : tag == 2 ? xstrdup("back") : strf("index %d", idx); }
static const char *media_ref(const media_t *m) { return m->loc == 1 ? m->url : m->res; }

static void queue_put(device *d, RustCallStatus *st, media_t *m, odbl dur, int tag, int idx, const char *verb) {
    char *pt = pos_text(tag, idx);
    char *what = strf("%s %s at %s of the queue", verb, media_ref(m), pt);
    free(pt);
    cmd_t c;
    if (!cmd_begin(&c, d, st, BIT(F_QUEUE) | companion_need(m, 1), what)) { media_free(m); return; }
    int at = pos_index(tag, idx, d->nq, 1);
    if (at < 0) { c.rerr = R_QUEUE_POSITION_OUT_OF_RANGE; media_free(m); }
    else {
        d->q = realloc(d->q, sizeof(qent_t) * (size_t)(d->nq + 1));
        if (!d->q) abort();
        memmove(&d->q[at + 1], &d->q[at], sizeof(qent_t) * (size_t)(d->nq - at));
        d->q[at].m = *m; d->q[at].dur = dur; d->nq++;
        if (d->qcur >= at) d->qcur++;
        ev_buf(&c.ev, EV_QUEUE, enc_queue(d));
    }
    cmd_end(&c);
}
static void d_queue_add(device *d, RustBuffer item, RustBuffer pos, RustCallStatus *st) {
    media_t m; rd_t r = rd_of(item); rd_qitem(&r, &m);
    int ok = rd_end(&r), tag, idx; free(item.data);
    rd_pos(pos, &tag, &idx, &ok);
    if (!ok) { media_free(&m); malformed(st, "device", "queue item"); return; }
    odbl none = {0, 0};
    queue_put(d, st, &m, none, tag, idx, "add");
}
static void d_queue_insert(device *d, RustBuffer item, RustBuffer dur, RustBuffer pos, RustCallStatus *st) {
    media_t m; rd_t r = rd_of(item); rd_media(&r, &m);
    int ok = rd_end(&r), tag, idx; free(item.data);
    rd_t rd = rd_of(dur); odbl du = rd_odbl(&rd);
    ok = rd_end(&rd) && ok; free(dur.data);
    rd_pos(pos, &tag, &idx, &ok);
    if (!ok) { media_free(&m); malformed(st, "device", "media item"); return; }
    queue_put(d, st, &m, du, tag, idx, "insert");
}
static void d_queue_remove(device *d, RustBuffer pos, RustCallStatus *st) {
    int ok = 1, tag, idx;
    rd_pos(pos, &tag, &idx, &ok);
    if (!ok) { malformed(st, "device", "queue position"); return; }
    char *pt = pos_text(tag, idx);
    cmd_t c;
    if (!cmd_begin(&c, d, st, BIT(F_QUEUE), strf("remove the queue entry at %s", pt))) { free(pt); return; }
    free(pt);
    int i = pos_index(tag, idx, d->nq, 0);
    if (i < 0) c.rerr = R_QUEUE_POSITION_OUT_OF_RANGE;
    else if (i == d->qcur) c.rerr = R_QUEUE_REMOVE_PLAYING_ITEM;
    else {
        media_free(&d->q[i].m);
        memmove(&d->q[i], &d->q[i + 1], sizeof(qent_t) * (size_t)(d->nq - i - 1));
        d->nq--;
        if (i < d->qcur) d->qcur--;
        ev_buf(&c.ev, EV_QUEUE, enc_queue(d));
    }
    cmd_end(&c);
}
static void d_queue_select(device *d, RustBuffer pos, RustCallStatus *st) {
    int ok = 1, tag, idx;
    rd_pos(pos, &tag, &idx, &ok);
    if (!ok) { malformed(st, "device", "queue position"); return; }
    char *pt = pos_text(tag, idx);
    cmd_t c;
    if (!cmd_begin(&c, d, st, BIT(F_QUEUE), strf("select the queue entry at %s", pt))) { free(pt); return; }
    free(pt);
    int i = pos_index(tag, idx, d->nq, 0);
    if (i < 0) c.rerr = R_QUEUE_POSITION_OUT_OF_RANGE;
    else {
        d->qcur = i;
        ev_buf(&c.ev, EV_SOURCE, src_media(d, &d->q[i].m));
        ev_buf(&c.ev, EV_QUEUE, enc_queue(d));
    }
    cmd_end(&c);
}
static void d_load_queue(device *d, RustBuffer b, RustCallStatus *st) {
    rd_t r = rd_of(b);
    int n = rd_count(&r);
    qent_t *q = calloc((size_t)n + 1, sizeof *q);
    if (!q) abort();
    unsigned need = BIT(F_QUEUE);
    for (int i = 0; i < n; i++) { rd_media(&r, &q[i].m); q[i].dur = rd_odbl(&r); need |= companion_need(&q[i].m, 1); }
    int has_start = rd_bool(&r); int64_t start = has_start ? (int64_t)rd_be(&r, 4) : (n ? 0 : -1);
    int autoplay = rd_bool(&r);
    int ok = rd_end(&r); free(b.data);
    if (!ok) { q_free(q, n); malformed(st, "device", "queue"); return; }
    cmd_t c;
    if (!cmd_begin(&c, d, st, need, strf("load a queue of %d entries", n))) { q_free(q, n); return; }
    if (start >= n) { c.rerr = R_QUEUE_POSITION_OUT_OF_RANGE; q_free(q, n); }
    else { q_replace(d, q, n, (int)start, autoplay); ev_buf(&c.ev, EV_QUEUE, enc_queue(d)); }
    cmd_end(&c);
}

static const char *const track_type_names[] = { "", "video", "audio", "subtitle" };
static void d_add_subtitle_source(device *d, RustBuffer b, RustCallStatus *st) {
    rd_t r = rd_of(b);
    int32_t tag = rd_i32(&r); char *url = NULL, *ct = NULL; int nbytes = 0;
    if (tag == 1) url = rd_str(&r);
    else if (tag == 2) { nbytes = rd_count(&r); rd_take(&r, (size_t)nbytes); ct = rd_str(&r); }
    else r.bad = 1;
    int select = rd_bool(&r); char *name = rd_ostr(&r);
    int ok = rd_end(&r); free(b.data);
    char *what = url ? strf("add subtitle source %s", url) : strf("add subtitle source of %d bytes (%s)", nbytes, ct ? ct : "");
    free(url); free(ct);
    if (!ok) { free(name); free(what); malformed(st, "device", "subtitle source"); return; }
    cmd_t c;
    if (!cmd_begin(&c, d, st, BIT(F_SUBTITLES), what)) { free(name); return; }
    d->tr = realloc(d->tr, sizeof(track_t) * (size_t)(d->ntr + 1));
    if (!d->tr) abort();
    track_t *t = &d->tr[d->ntr++];
    t->id = d->next_track++; t->title = name; t->type = TT_SUBTITLE;
    if (select) d->sel[TT_SUBTITLE] = t->id;
    ev_buf(&c.ev, EV_TRACKS_AVAILABLE, enc_tracks(d));
    ev_buf(&c.ev, EV_TRACKS_CHANGED, enc_tracklist(d));
    if (select) ev_push(&c.ev, EV_TRACK_SELECTED, rb_opt_u32(t->id), rb_i32(TT_SUBTITLE), 0);
    cmd_end(&c);
}
static void d_change_track(device *d, RustBuffer idb, RustBuffer tb, RustCallStatus *st) {
    rd_t r = rd_of(idb); int64_t id = rd_bool(&r) ? (int64_t)rd_be(&r, 4) : -1;
    int ok = rd_end(&r); free(idb.data);
    rd_t rt = rd_of(tb); int32_t type = rd_i32(&rt);
    ok = rd_end(&rt) && ok && type >= 1 && type <= 3; free(tb.data);
    if (!ok) { malformed(st, "device", "track"); return; }
    cmd_t c;
    char *what = id >= 0 ? strf("select %s track %lld", track_type_names[type], (long long)id)
                         : strf("turn off the %s track", track_type_names[type]);
    if (!cmd_begin(&c, d, st, BIT(F_TRACK_SELECTION), what)) return;
    int known = id < 0;
    for (int i = 0; i < d->ntr; i++) if (d->tr[i].id == id && d->tr[i].type == type) known = 1;
    if (!known) c.rerr = R_RESOURCE_NOT_FOUND;
    else {
        d->sel[type] = id;
        ev_push(&c.ev, EV_TRACK_SELECTED, rb_opt_u32(id), rb_i32(type), 0);
        ev_buf(&c.ev, EV_TRACKS_CHANGED, enc_tracklist(d));
    }
    cmd_end(&c);
}

/* ---- mirroring: the offer sink owns the C# signaller handle ---- */

typedef struct { obj_t o; uint64_t sig; char *device_name; } sink_t;
static void sink_destroy(obj_t *o) {
    sink_t *s = (sink_t *)o;
    release_handle(g_sig_vt ? g_sig_vt->free : NULL, s->sig);
    free(s->device_name); free(s);
}
static void d_start_mirroring_session(device *d, uint64_t sig, RustCallStatus *st) {
    cmd_t c;
    if (!cmd_begin(&c, d, st, BIT(F_MIRRORING), xstrdup("start mirroring session"))) {
        release_handle(g_sig_vt ? g_sig_vt->free : NULL, sig);
        return;
    }
    sink_t *s = xmalloc(sizeof *s);
    obj_init(&s->o, sink_destroy);
    atomic_fetch_add(&s->o.refs, 1); /* one reference for C#, one held across set_offer_sink */
    s->sig = sig; s->device_name = xstrdup(d->info.name);
    cmd_end(&c);
    if (g_sig_vt) {
        RustCallStatus cs = {0};
        g_sig_vt->set_offer_sink(sig, (uint64_t)(uintptr_t)s, NULL, &cs);
        cb_done(&cs);
    } else obj_put(&s->o);
    obj_put(&s->o);
}
/* The receiver's answer: the offer's lines, with the session owner replaced and the roles turned
 * around (DTLS setup role, media direction). Each line keeps its own line ending. */
static char *sdp_answer(const char *offer) {
    static const char *const swaps[][2] = {
        { "a=setup:actpass", "a=setup:active" }, { "a=setup:active", "a=setup:passive" },
        { "a=setup:passive", "a=setup:active" }, { "a=sendrecv", "a=recvonly" },
        { "a=sendonly", "a=recvonly" }, { "a=recvonly", "a=sendonly" } };
    wb_t w = {0};
    for (const char *p = offer; *p;) {
        const char *nl = strchr(p, '\n');
        size_t len = nl ? (size_t)(nl - p) : strlen(p), body = len;
        if (body && p[body - 1] == '\r') body--;
        char *line = xstrndup(p, body), *owner = NULL;
        const char *out = line;
        for (size_t k = 0; k < sizeof swaps / sizeof swaps[0]; k++) if (!strcmp(line, swaps[k][0])) out = swaps[k][1];
        if (!strncmp(line, "o=", 2)) { const char *sp = strchr(line, ' '); out = owner = strf("o=receiver%s", sp ? sp : ""); }
        wb_put(&w, out, strlen(out));
        wb_put(&w, p + body, len - body + (nl != NULL));
        free(line); free(owner);
        p += len + (nl != NULL);
    }
    wb_put(&w, "", 1);
    return (char *)w.p;
}
uint64_t uniffi_fcast_sender_sdk_fn_clone_mirroringoffersink(uint64_t h, RustCallStatus *st) { return obj_clone(h, st); }
void uniffi_fcast_sender_sdk_fn_free_mirroringoffersink(uint64_t h, RustCallStatus *st) { obj_free(h, st); }
void uniffi_fcast_sender_sdk_fn_method_mirroringoffersink_send_offer(uint64_t p, RustBuffer sdp, RustCallStatus *st) {
    sink_t *s = (sink_t *)obj_of(p, st);
    char *offer = raw_str(sdp);
    if (s && strncmp(offer, "v=", 2)) {
        slog(L_ERROR, "mirroring", "the offer for '%s' is not an SDP session description", s->device_name);
        set_err(st, 2, 0, "the offer is not an SDP session description");
    } else if (s) {
        char *answer = sdp_answer(offer);
        slog(L_DEBUG, "mirroring", "'%s' answers a %zu-byte offer", s->device_name, strlen(offer));
        RustCallStatus cs = {0};
        if (g_sig_vt) g_sig_vt->on_answer_received(s->sig, rb_raw(answer), NULL, &cs);
        cb_done(&cs);
        free(answer);
    }
    free(offer);
    obj_put(s ? &s->o : NULL);
}

/* ---- the three device families: one implementation ---- */

#define FN(F, n) uniffi_fcast_sender_sdk_fn_method_##F##_##n
#define MR(F, R, n, P, A) R FN(F, n) P { device *d = (device *)obj_of(p, st); R r = {0}; if (d) { r = d_##n A; obj_put(&d->o); } return r; }
#define MV(F, n, P, A) void FN(F, n) P { device *d = (device *)obj_of(p, st); if (d) { d_##n A; obj_put(&d->o); } }
#define FAMILY(F) \
    uint64_t uniffi_fcast_sender_sdk_fn_clone_##F(uint64_t h, RustCallStatus *st) { return obj_clone(h, st); } \
    void uniffi_fcast_sender_sdk_fn_free_##F(uint64_t h, RustCallStatus *st) { obj_free(h, st); } \
    MR(F, RustBuffer, casting_protocol, (uint64_t p, RustCallStatus *st), (d, st)) \
    MR(F, int8_t, is_ready, (uint64_t p, RustCallStatus *st), (d, st)) \
    MR(F, int8_t, supports_feature, (uint64_t p, RustBuffer f, RustCallStatus *st), (d, f, st)) \
    MR(F, RustBuffer, name, (uint64_t p, RustCallStatus *st), (d, st)) \
    MV(F, set_name, (uint64_t p, RustBuffer n, RustCallStatus *st), (d, n, st)) \
    MV(F, seek, (uint64_t p, double t, RustCallStatus *st), (d, t, st)) \
    MV(F, stop_playback, (uint64_t p, RustCallStatus *st), (d, st)) \
    MV(F, pause_playback, (uint64_t p, RustCallStatus *st), (d, st)) \
    MV(F, resume_playback, (uint64_t p, RustCallStatus *st), (d, st)) \
    MV(F, load, (uint64_t p, RustBuffer req, RustBuffer iv, RustCallStatus *st), (d, req, iv, st)) \
    MV(F, playlist_item_next, (uint64_t p, RustCallStatus *st), (d, st)) \
    MV(F, playlist_item_previous, (uint64_t p, RustCallStatus *st), (d, st)) \
    MV(F, set_playlist_item_index, (uint64_t p, uint32_t i, RustCallStatus *st), (d, i, st)) \
    MV(F, change_volume, (uint64_t p, double v, RustCallStatus *st), (d, v, st)) \
    MV(F, change_speed, (uint64_t p, double s, RustCallStatus *st), (d, s, st)) \
    MV(F, disconnect, (uint64_t p, RustCallStatus *st), (d, st)) \
    MV(F, connect, (uint64_t p, RustBuffer app, uint64_t h, uint64_t ms, RustCallStatus *st), (d, app, h, ms, st)) \
    MR(F, RustBuffer, get_device_info, (uint64_t p, RustCallStatus *st), (d, st)) \
    MR(F, RustBuffer, get_addresses, (uint64_t p, RustCallStatus *st), (d, st)) \
    MV(F, set_addresses, (uint64_t p, RustBuffer a, RustCallStatus *st), (d, a, st)) \
    MR(F, uint16_t, get_port, (uint64_t p, RustCallStatus *st), (d, st)) \
    MV(F, set_port, (uint64_t p, uint16_t port, RustCallStatus *st), (d, port, st)) \
    MV(F, start_mirroring_session, (uint64_t p, uint64_t sig, RustCallStatus *st), (d, sig, st)) \
    MV(F, change_track, (uint64_t p, RustBuffer id, RustBuffer t, RustCallStatus *st), (d, id, t, st)) \
    MV(F, queue_remove, (uint64_t p, RustBuffer pos, RustCallStatus *st), (d, pos, st)) \
    MV(F, queue_add, (uint64_t p, RustBuffer item, RustBuffer pos, RustCallStatus *st), (d, item, pos, st)) \
    MV(F, queue_select, (uint64_t p, RustBuffer pos, RustCallStatus *st), (d, pos, st)) \
    MV(F, load_queue, (uint64_t p, RustBuffer q, RustCallStatus *st), (d, q, st)) \
    MV(F, queue_insert, (uint64_t p, RustBuffer item, RustBuffer dur, RustBuffer pos, RustCallStatus *st), (d, item, dur, pos, st)) \
    MV(F, add_subtitle_source, (uint64_t p, RustBuffer s, RustCallStatus *st), (d, s, st)) \
    MV(F, set_progress_update_interval, (uint64_t p, uint64_t ms, RustCallStatus *st), (d, ms, st))
FAMILY(castingdevice)
FAMILY(fcastdevice)
FAMILY(chromecastdevice)

/* ---- cast context and discovery ---- */

static void ctx_destroy(obj_t *o) { free(o); }
uint64_t uniffi_fcast_sender_sdk_fn_constructor_castcontext_new(RustCallStatus *st) {
    (void)st;
    obj_t *o = xmalloc(sizeof *o);
    obj_init(o, ctx_destroy);
    return (uint64_t)(uintptr_t)o;
}
uint64_t uniffi_fcast_sender_sdk_fn_clone_castcontext(uint64_t h, RustCallStatus *st) { return obj_clone(h, st); }
void uniffi_fcast_sender_sdk_fn_free_castcontext(uint64_t h, RustCallStatus *st) { obj_free(h, st); }
uint64_t uniffi_fcast_sender_sdk_fn_method_castcontext_create_device_from_info(uint64_t p, RustBuffer info, RustCallStatus *st) {
    obj_t *ctx = obj_of(p, st);
    dinfo_t di; rd_t r = rd_of(info); rd_dinfo(&r, &di);
    int ok = rd_end(&r); free(info.data);
    uint64_t h = 0;
    if (!ok) { dinfo_free(&di); malformed(st, "device", "device info"); }
    else {
        slog(L_DEBUG, "device", "created %s device '%s'", proto_name(di.proto), di.name);
        h = (uint64_t)(uintptr_t)device_new(&di);
    }
    obj_put(ctx);
    return h;
}

static char *trim(char *s) {
    while (*s == ' ' || *s == '\t' || *s == '\r' || *s == '\n') s++;
    char *e = s + strlen(s);
    while (e > s && (e[-1] == ' ' || e[-1] == '\t' || e[-1] == '\r' || e[-1] == '\n')) *--e = 0;
    return s;
}
static int parse_port(const char *s, uint16_t *port) {
    unsigned long v = 0;
    if (!*s || strlen(s) > 5) return 0;
    for (; *s; s++) { if (*s < '0' || *s > '9') return 0; v = v * 10 + (unsigned long)(*s - '0'); }
    if (v > 65535) return 0;
    *port = (uint16_t)v;
    return 1;
}
/* One FCAST_STANDIN_DEVICES entry, `name,protocol,port,address[,address...]`; NULL or the reason it is unreadable. */
static const char *parse_entry(const char *entry, dinfo_t *di) {
    memset(di, 0, sizeof *di);
    char *copy = xstrdup(entry), *q = copy, *f[64];
    int nf = 0;
    while (q && nf < 64) { f[nf++] = q; if ((q = strchr(q, ','))) *q++ = 0; }
    for (int i = 0; i < nf; i++) f[i] = trim(f[i]);
    const char *why = NULL;
    if (nf < 4) why = "expected name,protocol,port,address[,address...]";
    else if (!*f[0]) why = "the name is empty";
    else if (!strcasecmp(f[1], "fcast")) di->proto = PROTO_FCAST;
    else if (!strcasecmp(f[1], "chromecast")) di->proto = PROTO_CHROMECAST;
    else why = "the protocol is neither fcast nor chromecast";
    if (!why && !parse_port(f[2], &di->port)) why = "the port is not a number from 0 to 65535";
    if (!why) {
        di->naddr = nf - 3;
        di->addrs = xmalloc(sizeof(ip_t) * (size_t)di->naddr);
        for (int i = 0; i < di->naddr && !why; i++) if (!parse_ip(f[3 + i], &di->addrs[i], 0)) why = "an address is not an IP address";
    }
    if (!why) di->name = xstrdup(f[0]);
    free(copy);
    if (why) dinfo_free(di);
    return why;
}
void uniffi_fcast_sender_sdk_fn_method_castcontext_start_discovery(uint64_t p, uint64_t handler, RustCallStatus *st) {
    obj_t *ctx = obj_of(p, st);
    const disc_vt *vt = g_disc_vt;
    const char *env = getenv("FCAST_STANDIN_DEVICES");
    char *list = env ? xstrdup(env) : NULL, *save = NULL, **seen = NULL;
    int nseen = 0;
    slog(L_DEBUG, "discovery", "discovery started");
    for (char *e = list ? strtok_r(list, ";", &save) : NULL; e; e = strtok_r(NULL, ";", &save)) {
        e = trim(e);
        if (!*e) continue;
        RustCallStatus cs = {0};
        if (*e == '-') {
            char *name = trim(e + 1);
            for (int i = 0; i < nseen; i++) if (!strcmp(seen[i], name)) { free(seen[i]); seen[i] = seen[--nseen]; break; }
            slog(L_DEBUG, "discovery", "receiver '%s' removed", name);
            if (vt) vt->removed(handler, rb_raw(name), NULL, &cs);
            cb_done(&cs);
            continue;
        }
        dinfo_t di;
        const char *why = parse_entry(e, &di);
        if (why) { slog(L_ERROR, "discovery", "ignoring receiver entry '%s': %s", e, why); continue; }
        int known = 0;
        for (int i = 0; i < nseen; i++) if (!strcmp(seen[i], di.name)) known = 1;
        if (!known) {
            if (!(seen = realloc(seen, sizeof(char *) * (size_t)(nseen + 1)))) abort();
            seen[nseen++] = xstrdup(di.name);
        }
        slog(L_DEBUG, "discovery", "receiver '%s' (%s) %s", di.name, proto_name(di.proto), known ? "changed" : "available");
        wb_t w = {0}; wb_dinfo(&w, &di);
        if (vt) (known ? vt->changed : vt->available)(handler, wb_done(&w), NULL, &cs);
        else free(w.p);
        cb_done(&cs);
        dinfo_free(&di);
    }
    for (int i = 0; i < nseen; i++) free(seen[i]);
    free(seen); free(list);
    release_handle(vt ? vt->free : NULL, handler);
    obj_put(ctx);
}

/* ---- top-level functions ---- */

static int ip_arg(RustBuffer b, ip_t *a, RustCallStatus *st) {
    rd_t r = rd_of(b); rd_ip(&r, a);
    int ok = rd_end(&r); free(b.data);
    if (!ok) malformed(st, "ip", "IP address");
    return ok;
}
RustBuffer uniffi_fcast_sender_sdk_fn_func_try_ip_addr_from_str(RustBuffer s, RustCallStatus *st) {
    char *text = raw_str(s);
    ip_t a; RustBuffer out = NOBUF;
    if (parse_ip(text, &a, 0)) { wb_t w = {0}; wb_ip(&w, &a); out = wb_done(&w); }
    else {
        char *msg = strf("'%s' is not an IPv4 or IPv6 address", text);
        set_err(st, 1, 1, msg);
        slog(L_ERROR, "ip", "%s", msg);
        free(msg);
    }
    free(text);
    return out;
}
RustBuffer uniffi_fcast_sender_sdk_fn_func_octets_from_ip_addr(RustBuffer b, RustCallStatus *st) {
    ip_t a;
    if (!ip_arg(b, &a, st)) return NOBUF;
    wb_t w = {0}; int n = a.v6 ? 16 : 4;
    wb_be(&w, (uint32_t)n, 4); wb_put(&w, a.o, (size_t)n);
    return wb_done(&w);
}
RustBuffer uniffi_fcast_sender_sdk_fn_func_url_format_ip_addr(RustBuffer b, RustCallStatus *st) {
    ip_t a; char t[64];
    if (!ip_arg(b, &a, st)) return NOBUF;
    ip_text(&a, t);
    return rb_raw(t);
}

static int hexval(int c) {
    return c >= '0' && c <= '9' ? c - '0' : c >= 'a' && c <= 'f' ? c - 'a' + 10 : c >= 'A' && c <= 'F' ? c - 'A' + 10 : -1;
}
static char *percent_decode(const char *s) {
    char *o = xmalloc(strlen(s) + 1), *q = o;
    while (*s) {
        if (*s != '%') { *q++ = *s++; continue; }
        int h = hexval(s[1]), l = h < 0 ? -1 : hexval(s[2]);
        if (l < 0) { free(o); return NULL; }
        *q++ = (char)(h * 16 + l);
        s += 3;
    }
    *q = 0;
    return o;
}
/* `fcast://host:port/name` or `chromecast://host:port/name`; NULL or the reason it is unreadable. */
static const char *parse_device_url(const char *u, dinfo_t *di) {
    memset(di, 0, sizeof *di);
    const char *p, *end;
    if (!strncasecmp(u, "fcast://", 8)) { di->proto = PROTO_FCAST; p = u + 8; }
    else if (!strncasecmp(u, "chromecast://", 13)) { di->proto = PROTO_CHROMECAST; p = u + 13; }
    else return "the scheme is neither fcast:// nor chromecast://";
    int v6 = *p == '[';
    if (v6) { p++; if (!(end = strchr(p, ']'))) return "the [ of the host is not closed"; }
    else end = p + strcspn(p, ":/");
    char host[64], port[8];
    ip_t a;
    if (end == p || end - p >= (long)sizeof host) return "the host is not an IP address";
    memcpy(host, p, (size_t)(end - p)); host[end - p] = 0;
    if (!parse_ip(host, &a, v6 ? AF_INET6 : AF_INET)) return "the host is not an IP address";
    p = end + v6;
    if (*p++ != ':') return "the port is missing";
    size_t pl = strcspn(p, "/");
    if (pl == 0 || pl >= sizeof port) return "the port is not a number from 0 to 65535";
    memcpy(port, p, pl); port[pl] = 0;
    if (!parse_port(port, &di->port)) return "the port is not a number from 0 to 65535";
    p += pl;
    if (!(di->name = percent_decode(*p == '/' ? p + 1 : p))) return "the name has a bad percent-encoding";
    di->naddr = 1;
    di->addrs = xmalloc(sizeof(ip_t));
    di->addrs[0] = a;
    return NULL;
}
RustBuffer uniffi_fcast_sender_sdk_fn_func_device_info_from_url(RustBuffer b, RustCallStatus *st) {
    (void)st;
    char *url = raw_str(b);
    dinfo_t di; wb_t w = {0};
    const char *why = parse_device_url(url, &di);
    if (why) { wb_be(&w, 0, 1); slog(L_ERROR, "url", "cannot read the device URL '%s': %s", url, why); }
    else { wb_be(&w, 1, 1); wb_dinfo(&w, &di); }
    dinfo_free(&di); free(url);
    return wb_done(&w);
}
